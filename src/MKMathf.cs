/*
 * Smooths a polyline of 2D points into evenly spaced samples along a Catmull-Rom curve, and
 * measures the distance from a point to a segment. MKCatmullRom2D keeps its vertex list and a
 * reused list of MKCatmullRom2DResult. calc walks each segment with a cubic Hermite curve whose
 * tangents come from neighbouring vertices, and fills each result with a point, a unit normal and
 * a short-step length. Vertices must be set before calc, and callers read the samples from result
 * afterwards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// Mathf сглаживание Catmull Rom Curves
/// http://www.wikiwand.com/en/Centripetal_Catmull%E2%80%93Rom_spline
public class MKCatmullRom2D
{
    private List<Vector2> mVertexes                 ;
    private List<MKCatmullRom2DResult> mResult      ;
    private Vector2 mP0                             ;
    private Vector2 mP1                             ;
    private Vector2 mM0                             ;
    private Vector2 mM1                             ;
    private float mLenghtNext                       ;
    private float mT0                               ;
    private float mT1                               ;
    private float mT2                               ;
    private float mT3                               ;

    /// <summary>
    /// Pre-fills aPointCount zero vectors so the Transform overload of setVertexes can overwrite
    /// entries in place.
    /// </summary>
    public MKCatmullRom2D(int aPointCount)          {
        mVertexes = new List<Vector2> ();

        for (var i = 0; i < aPointCount; i++){
            mVertexes.Add(new Vector2());
        }

        mResult = new List<MKCatmullRom2DResult> ();
        mP0 = new Vector2 ();
        mP1 = new Vector2 ();
        mM0 = new Vector2 ();
        mM1 = new Vector2 ();
    }

    public List<MKCatmullRom2DResult> result        {
        get{
            return mResult;
        }
    }
    
    public void setVertexes                         (List<Vector2> aVertexes)             {
        // Keeps the caller's list itself, so later edits to that list change the curve, and the
        // Transform overload writes into it.
        mVertexes = aVertexes;
    }

    public void setVertexes                         (List<Transform> aVertexes)           {
        // Copies only x and y of world positions, for as many entries as the current vertex list
        // holds; aVertexes needs at least that many.
        for (var i = 0; i < mVertexes.Count; i++){
            mVertexes[i] = new Vector2(aVertexes[i].position.x, aVertexes[i].position.y);
        }

    }

    public void calc                                (int aCountPoints)                  {
        // Resizes the reused result list to exactly aCountPoints, adding entries at the end or
        // dropping them from the front.
        if (mResult.Count < aCountPoints){
            while (mResult.Count != aCountPoints){
                mResult.Add(new MKCatmullRom2DResult());
            }
        }
        else if (mResult.Count > aCountPoints){
            while (mResult.Count != aCountPoints){
                mResult.RemoveAt(0);
            }
        }

        // Parameter step per sample across all segments: 3 vertices and 5 points give 2/4 = 0.5,
        // so samples fall at 0, 0.5 and 1 on the first segment and at 0.5 and 1 on the second.
        var step = (mVertexes.Count - 1f)/(aCountPoints - 1);
        var t = 0.0f;
        var index = 0;

        for (var i = 0; i < mVertexes.Count - 1; i++){
            mP0.Set (mVertexes[i].x, mVertexes[i].y);
            mP1.Set (mVertexes[i + 1].x, mVertexes[i + 1].y);

            // Inner tangents are half the difference of the two neighbours; the outer ends have no
            // neighbour and use the segment chord instead.
            if (i > 0){
                mM0.Set(0.5f * (mVertexes[(i + 1)].x - mVertexes[(i - 1)].x),
                    0.5f * (mVertexes[(i + 1)].y - mVertexes[(i - 1)].y));
            }
            else{
                mM0.Set(mVertexes[i + 1].x - mVertexes[i].x, mVertexes[i + 1].y - mVertexes[i].y);
            }

            if (i < mVertexes.Count - 2){
                mM1.Set(0.5f * (mVertexes[(i + 2)].x - mVertexes[i].x),
                    0.5f * (mVertexes[(i + 2)].y - mVertexes[i].y));
            }
            else{
                mM1.Set (mVertexes[i + 1].x - mVertexes[i].x, mVertexes[i + 1].y - mVertexes[i].y);
            }

            // The margin over 1 keeps the segment end from being skipped when repeated float
            // additions land just above 1.
            while (t <= 1.0001f){
                // The second point at t + 0.05 gives the local direction used for the normal and
                // the length.
                mResult[index].setData (getCamulX (t), getCamulY (t), getCamulX (t + 0.05f), getCamulY (t + 0.05f));
                t += step;
                index++;

                if (index == aCountPoints){
                    return;
                }

            }
            // Carries the leftover parameter into the next segment: in the 3-vertex example t
            // leaves at 1.5 and starts the next segment at 0.5, so no point repeats at the joint.
            t -= 1;
        }
    }

    /// <summary>
    /// Cubic Hermite basis: returns mP0 at t = 0 and mP1 at t = 1, with tangents mM0 and mM1 at
    /// those ends.
    /// </summary>
    private float getCamulX                         (float aT)                          {
        return (2*aT*aT*aT - 3*aT*aT + 1)*mP0.x + (aT*aT*aT - 2*aT*aT + aT)*mM0.x +
            (-2*aT*aT*aT + 3*aT*aT)*mP1.x + (aT*aT*aT - aT*aT)*mM1.x;
    }

    private float getCamulY                         (float aT)                          {
        return (2*aT*aT*aT - 3*aT*aT + 1)*mP0.y + (aT*aT*aT - 2*aT*aT + aT)*mM0.y +
            (-2*aT*aT*aT + 3*aT*aT)*mP1.y + (aT*aT*aT - aT*aT)*mM1.y;
    }
}

/// Структура данных используемая в сглаживании Catmull Rom Curves
public class MKCatmullRom2DResult
{
    public Vector2 point;
    public Vector2 normal;
    public float length;

    /// <summary>
    /// point is the sample; normal is the offset to the next point turned 90 degrees
    /// counterclockwise, (-dy, dx)/length; length is the size of that offset.
    /// </summary>
    public void setData                             (float aPointX, float aPointY, float aPointNextX, float aPointNextY) {
        point.Set (aPointX, aPointY);
        aPointNextX -= aPointX;
        aPointNextY -= aPointY;
        length = Mathf.Sqrt (aPointNextX*aPointNextX + aPointNextY*aPointNextY);
        normal.Set (-aPointNextY/length, aPointNextX/length);
    }
}

/// Дополнительные математические методы
public class MKMathf
{
    /// Расстояние от точки до отрезка
    public static float getDistancePointToSegment   (Vector3 aPoint, Vector3 aSegment01, Vector3 aSegment02) {
        // Projects the point onto the segment and clamps to the ends. Example: segment
        // (0,0,0)-(2,0,0) and point (1,1,0) give dot 2, squared length 4, factor 0.5, projection
        // (1,0,0) and distance 1. A zero-length segment gives dot 0 and returns the distance to
        // aSegment01 without dividing.
        var direction = aSegment02 - aSegment01;
        var offset = aPoint - aSegment01;
        var dot = offset.x*direction.x + offset.y*direction.y + offset.z*direction.z;

        if (dot <= 0f){
            return (aPoint - aSegment01).magnitude;
        }

        var lengthSqr = direction.x*direction.x + direction.y*direction.y + direction.z*direction.z;

        if (lengthSqr <= dot){
            return (aPoint - aSegment02).magnitude;
        }

        var kof = dot/lengthSqr;
        var projection = aSegment01 + kof*direction;

        return (aPoint - projection).magnitude;
    }
}
