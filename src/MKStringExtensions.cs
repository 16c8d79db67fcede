/*
 * String helpers for zero-padded numbers, clock-style times and finding a string's index in a list
 * or array.
 */
using UnityEngine;
using System.Collections.Generic;

/// Дополнительные методы для string
public class MKStringExtensions
{

    public static string            IntToString         (int i_Value, int i_Len)   {
        var temp = string.Empty + i_Value;

        // Pads on the left only, e.g. 7 with length 3 gives "007"; a value already longer than
        // i_Len is returned whole.
        while (temp.Length < i_Len){
            temp = "0" + temp;
        }

        return temp;
    }

    public static string            IntToTime           (int i_Value)              {
        var temp = string.Empty;
        // Splits seconds into hours, minutes and seconds: 3725 gives 1, 2 and 5, shown as
        // "01:02:05"; under an hour the hour part is left out, so 125 shows as "02:05".
        var hour = i_Value / 3600;
        var min = (i_Value - hour * 60 * 60) / 60;
        var sec = i_Value % 60;

        if (hour > 0){
            temp = IntToString(hour, 2) + ":";
        }

        temp += IntToString(min, 2) + ":" + IntToString(sec, 2);

        return temp;
    }

    public static int               GetStringIndex      (List<string> i_Strings, string i_Value)   {
        for (var i = 0; i < i_Strings.Count; i++){
            // Returns the first match or -1; i_Value must not be null, since its Equals is called.
            if (i_Value.Equals(i_Strings[i])){
                return i;
            }
        }

        return -1;
    }

    public static int               GetStringIndex      (string[] i_Strings, string i_Value)   {
        for (var i = 0; i < i_Strings.Length; i++){
            if (i_Value.Equals(i_Strings[i])){
                return i;
            }
        }

        return -1;
    }
}
