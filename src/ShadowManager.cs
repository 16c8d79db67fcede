using UnityEngine;

public class ShadowManager 
{
    private static int m_Z = 0;

    public static int GetNewZ()
    {
        return m_Z++;
    }
}
