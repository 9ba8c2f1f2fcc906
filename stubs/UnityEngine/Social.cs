// Stand-in for Unity's Social API and the leaderboard service behind it (a sign-in service, not
// rebuilt): it keeps the highest score reported to each board and prints the boards when shown.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Social
    {
        internal static readonly SortedDictionary<string, long> scores = new SortedDictionary<string, long>();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!scores.TryGetValue(board, out var best) || score > best) scores[board] = score;
            callback(true);
        }

        public static void ShowLeaderboardUI()
        {
            foreach (var board in scores) Console.WriteLine("Leaderboard " + board.Key + ": " + board.Value);
        }
    }
}
