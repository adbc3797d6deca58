/*
 * Keeps two static tables, keyed by the judge number joined to a key string. One holds the time a
 * point was last shown and the other holds score text to display. CheckDisplayPoint compares a
 * stored time against a window taken from sData, so sData must be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;

namespace TKD_OP
{
    public partial class MainWindow : Window
    {
        public MonitorWindow monitorWindow;
        public MonitorWindow2 monitorWindow2;
        public static MainWindowData sData;
        public static Dictionary<string, long> DisplayPoints = new Dictionary<string, long>();
        public static Dictionary<string, string> DisplayScores = new Dictionary<string, string>();

        public static void AddDisplayPoint(int judge, string key)
        {
            long milliseconds = DateTimeOffset.Now.ToUnixTimeMilliseconds();
            // Removing first restarts the display window from now when the same judge and key are
            // stamped again.
            if (DisplayPoints.ContainsKey(judge + key))
                DisplayPoints.Remove(judge + key);
            DisplayPoints.Add(judge + key, milliseconds);
        }

        public static bool CheckDisplayPoint(int judge, string key)
        {
            long milliseconds = DateTimeOffset.Now.ToUnixTimeMilliseconds();
            if (DisplayPoints.ContainsKey(judge + key))
            {
                long milliseconds0 = DisplayPoints[judge + key];
                // The setting is scaled by 100 to milliseconds, so a value of 15 keeps a point
                // current for 1500 ms after its stamp.
                if (milliseconds - milliseconds0 < sData.GetDisplayPoint() * 100)
                    return true;
            }
            return false;
        }

        public static void AddDisplayScore(int judge, string key, string value)
        {
            // A later value replaces the earlier one.
            if (DisplayScores.ContainsKey(judge + key))
                DisplayScores.Remove(judge + key);
            DisplayScores.Add(judge + key, value);
        }

        public static string GetDisplayScore(int judge, string key)
        {
            // An unknown judge and key pair yields an empty string.
            if (DisplayScores.ContainsKey(judge + key))
            {
                return DisplayScores[judge + key];
            }
            else return "";
        }
    }
}
