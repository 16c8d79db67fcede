/*
 * Random integer from Min to Max inclusive, plus an optional cached draw that stays fixed until
 * UpdateStaticValue redraws it.
 */
using UnityEngine;

/// Класс описывающий данные с рандомом int
[System.Serializable]
public class MKRangeIntValue
{
    public int Min              ;
    public int Max              ;

    private int m_StaticValue   ;
    private bool m_IsStaticValue;

    public           MKRangeIntValue                () {
        m_IsStaticValue = false;
    }

    public           MKRangeIntValue                (int i_Min, int i_Max) : this() {
        Min = i_Min;
        Max = i_Max;
    }

    public           MKRangeIntValue                (int i_Value) : this(i_Value, i_Value) {
    }
    
    /// Значение 
    public int          Value                       {
        get{
            // The int Random.Range excludes its upper bound, hence Max + 1: Min 2 and Max 4 yield
            // 2, 3 or 4.
            return Random.Range(Min, Max + 1);
        }
    }

    public int          StaticValue                 {
        get{
            // Draws once on first read and returns the same number after that.
            if (!m_IsStaticValue){
                m_IsStaticValue = true;

                m_StaticValue = Value;
            }

            return m_StaticValue;
        }
    }

    public int          UpdateStaticValue           () {
        m_IsStaticValue = false;

        return StaticValue;
    }

    /// Строковое представление
    public override string  ToString                () {
        return string.Format ("MKRangeIntValue min = {0} max = {1}", Min, Max);
    }
}
