/*
 * Hands out increasing integers starting at 0, one per GetNewZ call.
 */
using UnityEngine;

public class ShadowManager 
{
    private static int s_Z = 0;

    public static int GetNewZ()
    {
        return s_Z++;
    }
}
