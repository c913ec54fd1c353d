/*
 * Holds Inspector-assigned waypoint transforms and option strings; the component itself runs no
 * logic.
 */
using UnityEngine;


    [System.Serializable]
    public class level_01_monodevelop : MonoBehaviour
    {
        public Transform[] waypoints;
        public string[] optionsList;
        void Start()
        {
        }
    }
