/*
 * Keeps one token and domain in static fields shared by the whole process, with a single expiry
 * computed when SetToken runs; both getters return null once that time passes or before any set.
 */
using System;

namespace CYVEZO.Bean
{
   public static class TokenManager
    {
        private static string _token;
        private static string _doMain;
        private static DateTime _expireTime;

        public static void SetToken(string token, string doMain, int expiresInSeconds)
        {
            _token = token;
            _doMain = doMain;
            // Expiry is moved 300 seconds early: expiresInSeconds 7200 gives now plus 6900 s,
            // while 300 or less makes the token expired at once.
            _expireTime = DateTime.Now.AddSeconds(expiresInSeconds - 300);
        }

        public static string GetToken()
        {
            if (string.IsNullOrEmpty(_token) || DateTime.Now >= _expireTime)
            {
                // 无有效token，需要重新获取
                return null;
            }

            return _token;
        }
        
        public static string GetDomain()
        {
            if (string.IsNullOrEmpty(_doMain) || DateTime.Now >= _expireTime)
            {
                // 无有效token，需要重新获取
                return null;
            }

            return _doMain;
        }

        public static bool IsTokenValid()
        {
            return !string.IsNullOrEmpty(_token) && DateTime.Now < _expireTime;
        }
       
    }
}
