/*
 * Declares trail-effect state: a static particle system shared by all instances, lists of trail
 * renderers and particles, a trail renderer, two integers, and two GameObject references.
 */
using UnityEngine;
using System.Collections.Generic;

public class particles_trail : MonoBehaviour
{
    public static ParticleSystem expSystem;
    public List<TrailRenderer> particleTrailsToKill;
    public List<ParticleSystem.Particle> particles;
    public List<TrailRenderer> particleTrails;
    public TrailRenderer trail;
    int T;
    int partID;
    GameObject instantiatedObj;
    public GameObject trail_sprite;
}
