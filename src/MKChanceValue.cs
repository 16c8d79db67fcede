/*
 * Random boolean, true with probability Chance on each read; values outside 0..1 force never or
 * always.
 */
using UnityEngine;

/// Класс описывающий данные вероятности
[System.Serializable]
public class MKChanceValue
{
    [Range (-0.01f, 1.01f)]
    public float    Chance  ;

    /// Значение 
    public bool     Value   {
        get{
            return Random.value <= Chance;
        }
    }
}
