/*
 * Holds two static string-to-integer dictionaries; neither is initialized here, so both start
 * null.
 */
using System.Collections.Generic;
using System.Windows.Forms;

internal class SwitchTables
{
    internal static Dictionary<string, int> FirstMap;

    internal static Dictionary<string, int> SecondMap;
}
