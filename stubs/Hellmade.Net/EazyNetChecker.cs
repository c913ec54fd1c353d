// Stand-in for Hellmade.Net's EazyNetChecker (not its code): a small working connection check.
// StartConnectionCheck makes a real HTTP GET to the URL in the environment variable
// EAZYNET_CHECK_URL (unset: no connection). With UseGoogle204Method only a 204 answer counts as
// connected, otherwise any 2xx. The check completes between frames: at the start of the frame after
// the answer arrives, Status takes the result and OnCheckFinished is raised.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

namespace Hellmade.Net
{
    public enum NetStatus { PendingCheck, NoConnection, Connected }

    public static class EazyNetChecker
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        static bool only204;
        static Task<NetStatus> check;

        public static NetStatus Status { get; private set; } = NetStatus.PendingCheck;
        public static event Action OnCheckFinished;

        static EazyNetChecker() { Engine.FrameStarted += Poll; }

        public static void UseGoogle204Method() => only204 = true;

        public static void StartConnectionCheck()
        {
            Status = NetStatus.PendingCheck;
            string url = Environment.GetEnvironmentVariable("EAZYNET_CHECK_URL");
            bool need204 = only204;
            check = string.IsNullOrEmpty(url) ? Task.FromResult(NetStatus.NoConnection) : Task.Run(async () =>
            {
                try
                {
                    using HttpResponseMessage answer = await http.GetAsync(url);
                    int code = (int)answer.StatusCode;
                    return (need204 ? code == 204 : code / 100 == 2) ? NetStatus.Connected : NetStatus.NoConnection;
                }
                catch (Exception) { return NetStatus.NoConnection; }
            });
        }

        static void Poll()
        {
            if (check == null || !check.IsCompleted) return;
            Status = check.Result;
            check = null;
            OnCheckFinished?.Invoke();
        }
    }
}
