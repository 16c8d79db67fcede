/*
 * Float range that yields a fresh random number on each read of Value.
 */
using UnityEngine;

/// Класс описывающий данные с рандомом float
[System.Serializable]
public class MKRangeValue
{
    public float Min;
    public float Max;

    public           MKRangeValue       () { }

    public           MKRangeValue       (float i_Value) {
        Min = i_Value;
        Max = i_Value;
    }

    public           MKRangeValue       (float i_Min, float i_Max) {
        Min = i_Min;
        Max = i_Max;
    }


    /// Значение 
    public float    Value               {
        get{
            // The float Random.Range includes both ends; when Min equals Max it always returns
            // that number.
            return Random.Range(Min, Max);
        }
    }

    /// Клонировать
    public MKRangeValue     Clone       () {
        // Returns an independent copy, so changing its bounds leaves this one unchanged.
        return new MKRangeValue(Min, Max);
    }

    /// Строковое представление
    public override string  ToString    () {
        return string.Format("MKRangeValue min = {0} max = {1}", Min, Max);
    }
}
