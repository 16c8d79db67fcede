/*
 * Checks the MK helpers one by one: the coin, score and game-data singletons, which keep counts,
 * save some of them to PlayerPrefs and report changes to listeners, and the static string, math,
 * drawer-rect, curve, random-value, transform and sprite helpers, checked against worked numbers.
 * The singleton tests call Play.Clean first and remove every listener they add before asserting.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The MK helpers.
/// </summary>
public class MKTests
{
    [Fact]
    public void CoinManager_AddsSavesAndReports()
    {
        Play.Clean();
        int t_Before = MKCoinManager.Instance.CoinCount;
        int t_Heard = -1;
        // The listener keeps the count from its latest report, which is the count after AddCoin.
        MKCoinManager.CoinPickUpListener t_Listener = (t_Count, t_Add) => t_Heard = t_Count;
        MKCoinManager.Instance.CoinPickUpListeners += t_Listener;
        // CoinPickUp adds one and AddCoin(-3) takes three, so from 10 coins the count, the last
        // report and the saved value all end at 8.
        MKCoinManager.Instance.CoinPickUp();
        MKCoinManager.Instance.AddCoin(-3);
        MKCoinManager.Instance.CoinPickUpListeners -= t_Listener;

        Assert.Equal(t_Before - 2, MKCoinManager.Instance.CoinCount);
        Assert.Equal(t_Before - 2, t_Heard);
        Assert.Equal(t_Before - 2, PlayerPrefs.GetInt("MKCoinManager.CoinCount", 0));
    }

    [Fact]
    public void ScoreManager_OnlyRaises_SavesTheBest_AndResetsToZero()
    {
        Play.Clean();
        MKScoreManager t_Score = MKScoreManager.Instance;
        t_Score.ResetScore();
        // Setting a score above the best raises the best to match, so t_Best equals the current
        // score here.
        t_Score.SetScore(t_Score.BestScore + 5);
        int t_Best = t_Score.BestScore;
        t_Score.AddScore();
        // SetScore(1) is below the current score and is ignored; the score stays at best + 1 from
        // AddScore's single point, and that is what is saved.
        t_Score.SetScore(1);
        Assert.Equal(t_Best + 1, t_Score.Score);
        Assert.Equal(t_Best + 1, PlayerPrefs.GetInt("MKScoreManager.bestScore", 0));

        List<int> t_Heard = new List<int>();
        MKScoreManager.SetScoreListener t_Listener = t => t_Heard.Add(t);
        t_Score.SetScoreListeners += t_Listener;
        // ResetScore reports 0 and AddScore(2) reports 2, while the best score stays where it was.
        t_Score.ResetScore();
        t_Score.AddScore(2);
        t_Score.SetScoreListeners -= t_Listener;
        Assert.Equal(new[] { 0, 2 }, t_Heard);
        Assert.Equal(t_Best + 1, t_Score.BestScore);
    }

    [Fact]
    public void GameDataManager_CountsOneStartAndOneOverEachRound()
    {
        Play.Clean();
        MKGameDataManager t_Data = MKGameDataManager.Instance;
        t_Data.Reset();
        int t_Starts = t_Data.GameStartCount;
        List<bool> t_Overs = new List<bool>();
        MKGameDataManager.GameOverListener t_Listener = t => t_Overs.Add(t);
        t_Data.GameOverListeners += t_Listener;
        // Two starts in one round count once, and the second game over of that round is not
        // reported; after Reset the next start and game over count again, giving two starts and
        // the reports true then false.
        t_Data.SetGameStart();
        t_Data.SetGameStart();
        t_Data.SetGameOver(true);
        t_Data.SetGameOver(false);
        t_Data.Reset();
        t_Data.SetGameStart();
        t_Data.SetGameOver(false);
        t_Data.GameOverListeners -= t_Listener;

        Assert.Equal(t_Starts + 2, t_Data.GameStartCount);
        // GameStartCountTotal is expected to be exactly 2, not a rise over an earlier value like
        // GameStartCount.
        Assert.Equal(2, t_Data.GameStartCountTotal);
        Assert.Equal(new[] { true, false }, t_Overs);
        Assert.True(t_Data.IsGameStart && t_Data.IsGameOver);
    }

    [Fact]
    public void StringExtensions_PadTimeAndFind()
    {
        // Pads with zeros to the given width; 1234 is wider than 2 and comes back whole.
        Assert.Equal("007", MKStringExtensions.IntToString(7, 3));
        Assert.Equal("1234", MKStringExtensions.IntToString(1234, 2));
        // 3725 seconds is 1 h 2 min 5 s; at 125 seconds the hours are zero and dropped.
        Assert.Equal("01:02:05", MKStringExtensions.IntToTime(3725));
        Assert.Equal("02:05", MKStringExtensions.IntToTime(125));
        Assert.Equal(1, MKStringExtensions.GetStringIndex(new List<string> { "a", "b" }, "b"));
        // Works on a list or an array and gives -1 when the string is absent.
        Assert.Equal(-1, MKStringExtensions.GetStringIndex(new[] { "a", "b" }, "c"));
    }

    [Fact]
    public void CatmullRom_PassesThroughItsVertexes()
    {
        Play.Clean();
        MKCatmullRom2D t_Curve = new MKCatmullRom2D(3);
        List<Transform> t_Points = new List<Transform>();
        foreach (Vector3 t_Position in new[] { new Vector3(0, 0, 0), new Vector3(1, 1, 0), new Vector3(2, 0, 0) })
        {
            t_Points.Add(new GameObject("Point").transform);
            t_Points[t_Points.Count - 1].position = t_Position;
        }
        t_Curve.setVertexes(t_Points);
        // calc(5) yields five samples; the first, middle and last sit on the three vertexes, and
        // each normal is a unit vector.
        t_Curve.calc(5);

        Assert.Equal(5, t_Curve.result.Count);
        Play.Near(0, t_Curve.result[0].point.x);
        Play.Near(1, t_Curve.result[2].point.y);
        Play.Near(2, t_Curve.result[4].point.x);
        Play.Near(1, t_Curve.result[0].normal.magnitude);

        // Two vertexes are enough: from (0,0) to (4,0), three samples put the middle one at x 2.
        t_Curve.setVertexes(new List<Vector2> { new Vector2(0, 0), new Vector2(4, 0) });
        t_Curve.calc(3);
        Assert.Equal(3, t_Curve.result.Count);
        Play.Near(2, t_Curve.result[1].point.x);
    }

    [Fact]
    public void DistancePointToSegment_MeasuresToTheSegmentOrItsNearerEnd()
    {
        // (5,1) projects inside the segment, 1 away; (-3,4) falls before the start, so the
        // distance is to the origin, sqrt(9 + 16) = 5; (12,0) lies past the end, 2 from (10,0).
        Play.Near(1, MKMathf.getDistancePointToSegment(new Vector3(5, 1, 0), Vector3.zero, new Vector3(10, 0, 0)));
        Play.Near(5, MKMathf.getDistancePointToSegment(new Vector3(-3, 4, 0), Vector3.zero, new Vector3(10, 0, 0)));
        Play.Near(2, MKMathf.getDistancePointToSegment(new Vector3(12, 0, 0), Vector3.zero, new Vector3(10, 0, 0)));
    }

    [Fact]
    public void DrawerHelper_SplitsRects()
    {
        Rect t_Source = new Rect(10, 20, 300, 90);
        // Part 1 of a 300-wide rect split in 3 is 100 wide and starts at 10 + 100 = 110; the Y
        // split works alike on height 90, giving 30 high from 20 + 30 = 50.
        Assert.Equal(new Rect(110, 20, 100, 90), MKDrawerHelper.getPartXRect(1, 3, t_Source));
        Assert.Equal(new Rect(10, 50, 300, 30), MKDrawerHelper.getPartYRect(1, 3, t_Source));
        // Here the label takes the first 120 of 300 and the value the remaining 180 from x 130;
        // tabRect with both flags moves x by 35 and y by 20 and narrows by 35.
        Assert.Equal(new Rect(10, 20, 120, 90), MKDrawerHelper.getLabelRect(t_Source));
        Assert.Equal(new Rect(130, 20, 180, 90), MKDrawerHelper.getValueRect(t_Source));
        Assert.Equal(new Rect(45, 40, 265, 90), MKDrawerHelper.tabRect(t_Source, true, true));
    }

    [Fact]
    public void RandomValues_StayInTheirRange_AndTheStaticValueHolds()
    {
        MKRangeIntValue t_Int = new MKRangeIntValue(1, 3);
        HashSet<int> t_Seen = new HashSet<int>();
        for (int i = 0; i < 200; i++)
        {
            // All of 1, 2 and 3 must appear, so both ends are inclusive; missing any one of them
            // in 200 draws is vanishingly unlikely.
            t_Seen.Add(t_Int.Value);
            Assert.InRange(new MKRangeValue(2, 4).Value, 2, 4);
        }
        Assert.Equal(new HashSet<int> { 1, 2, 3 }, t_Seen);
        // A single argument fixes the value.
        Assert.Equal(5, new MKRangeValue(5).Value);
        Assert.Equal(6, new MKRangeIntValue(6).StaticValue);

        MKRangeIntValue t_Static = new MKRangeIntValue(0, 1000000);
        // StaticValue is drawn once and repeats until UpdateStaticValue draws again and returns
        // the new value.
        int t_Value = t_Static.StaticValue;
        Assert.Equal(t_Value, t_Static.StaticValue);
        int t_New = t_Static.UpdateStaticValue();
        Assert.Equal(t_New, t_Static.StaticValue);

        // A chance below 0 never hits and one above 1 always hits.
        Assert.False(new MKChanceValue { Chance = -0.01f }.Value);
        Assert.True(new MKChanceValue { Chance = 1.01f }.Value);
    }

    [Fact]
    public void TransformExtensions_SearchTheTree_AndRemoveChildren()
    {
        Play.Clean();
        Transform t_Root = new GameObject("Root").transform;
        Transform t_Child = new GameObject("Child").transform;
        t_Child.parent = t_Root;
        new GameObject("Deep").transform.parent = t_Child;
        new GameObject("Other").transform.parent = t_Root;

        // Search goes below direct children, finding Deep under Child, and gives null for no
        // match.
        Assert.Equal("Deep", t_Root.Search("Deep").name);
        Assert.Null(t_Root.Search("Nowhere"));
        t_Root.RemoveAllChild();
        // Removal shows only after a frame, hence Play.Frames before counting.
        Play.Frames(1);
        Assert.Equal(0, t_Root.childCount);
        // A null argument must not throw.
        MKTransformExtensions.DestroySafe(null);
        MKTransformExtensions.DestroySafe(t_Root.gameObject);
        Play.Frames(1);
        Assert.True(t_Root == null);
    }

    [Fact]
    public void SpriteSize_IsPixelsOverPixelsPerUnit()
    {
        Play.Clean();
        SpriteRenderer t_Renderer = new GameObject("Sprite").AddComponent<SpriteRenderer>();
        t_Renderer.sprite = Sprite.Create(new Texture2D(200, 50), new Rect(0, 0, 200, 50), new Vector2(0.5f, 0.5f), 100);
        t_Renderer.transform.localScale = new Vector3(3, 2, 1);
        // 200 by 50 pixels at 100 pixels per unit is 2 by 0.5 units; with scale (3, 2) that is 6
        // by 1.
        Assert.Equal(new Vector2(2, 0.5f), t_Renderer.GetSpriteSizeUint());
        Assert.Equal(new Vector2(6, 1), MKSpriteExtensions.GetSpriteSizeUintWithScale(t_Renderer));
    }
}
