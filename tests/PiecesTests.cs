/*
 * Runs the level pieces, shadows, tweens and fade canvas, either on bare objects made after
 * Play.Clean or in the scene that Play.Start loads, and checks positions, angles and colours after
 * stepping frames or Play.Do waits. Durations and frame counts line up at 60 frames to one second,
 * as the rotator turning 90 degrees in 60 frames at Speed 90 shows. The body helper gives a new
 * object a Rigidbody2D of the given type before a piece is added to it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The level pieces, shadows and tweens.
/// </summary>
public class PiecesTests
{
    private static GameObject body(RigidbodyType2D i_Type)
    {
        GameObject t_Object = new GameObject("Piece");
        t_Object.AddComponent<Rigidbody2D>().bodyType = i_Type;
        return t_Object;
    }

    [Fact]
    public void MovingRigidBody_GoesThereAndBack_OrFirstToItsStartDestination()
    {
        Play.Clean();
        MovingRigidBody t_Moving = body(RigidbodyType2D.Kinematic).AddComponent<MovingRigidBody>();
        // With Duration 1 the piece reaches Destination after 60 frames and is back at its
        // starting x of 0 after 60 more.
        t_Moving.Destination = new Vector3(2, 0, 0);
        t_Moving.Duration = 1;
        Play.Frames(60);
        Play.Near(2, t_Moving.transform.position.x);
        Play.Frames(60);
        Play.Near(0, t_Moving.transform.position.x);

        MovingRigidBody t_Started = body(RigidbodyType2D.Kinematic).AddComponent<MovingRigidBody>();
        // With a StartDestination set, the piece is expected at x 1 after 31 frames, then at
        // Destination after 60 more.
        t_Started.StartDestination = new Vector3(1, 0, 0);
        t_Started.Destination = new Vector3(3, 0, 0);
        t_Started.Duration = 1;
        Play.Frames(31);
        Play.Near(1, t_Started.transform.position.x);
        Play.Frames(60);
        Play.Near(3, t_Started.transform.position.x);
    }

    [Fact]
    public void Rotators_TurnBySpeedEachSecond()
    {
        Play.Clean();
        RotatorRigidBody t_Body = body(RigidbodyType2D.Kinematic).AddComponent<RotatorRigidBody>();
        RotatorTransform t_Transform = new GameObject("Rotator").AddComponent<RotatorTransform>();
        t_Transform.Speed = 90;
        Play.Frames(60);
        // The body rotator, its Speed left unset, is expected at 10 degrees after the second; the
        // transform rotator at Speed 90 turns 90.
        Play.Near(10, t_Body.GetComponent<Rigidbody2D>().rotation);
        Play.Near(90, t_Transform.transform.eulerAngles.z);
    }

    [Fact]
    public void SetDynamic_HoldsTheBallUntilALineIsFinished()
    {
        Play.Start();
        Rigidbody2D t_Ball = Play.Get<Rigidbody2D>("Ball");
        // For half a second the ball stays kinematic at y 3; once a line is drawn it falls below
        // 2.5 within another half second.
        Play.Do("wait 0.5");
        Assert.Equal(RigidbodyType2D.Kinematic, t_Ball.bodyType);
        Play.Near(3, t_Ball.position.y);

        Play.DrawLine();
        Play.Do("wait 0.5");
        Assert.True(t_Ball.position.y < 2.5f);
    }

    [Fact]
    public void DistanceSpawner_SpacesItsObjects_AndReplacesThemOnEachCreate()
    {
        Play.Start(() => LevelsList.SetLastLevelOpenedId(2));
        Play.Frames(1);
        DistanceSpawner t_Spawner = Play.Get<DistanceSpawner>("Spawner");
        int t_Count = t_Spawner.transform.childCount;
        // Two or three children, neighbours 1.5 to 2 apart in local y.
        Assert.InRange(t_Count, 2, 3);
        float t_Step = t_Spawner.transform.GetChild(1).localPosition.y - t_Spawner.transform.GetChild(0).localPosition.y;
        Assert.InRange(t_Step, 1.5f, 2);

        // CreateObjects replaces the old children: after the frame in which destruction takes
        // effect, the count is back in range rather than doubled.
        t_Spawner.CreateObjects();
        Play.Frames(1);
        Assert.InRange(t_Spawner.transform.childCount, 2, 3);
    }

    [Fact]
    public void BallHits_RaiseTheObstacleGoalAndLineEvents_OnlyForTheBall()
    {
        Play.Start();
        int t_Obstacle = 0, t_Goal = 0, t_Line = 0;
        Obstacle.BallHitListener t_OnObstacle = (o, b) => t_Obstacle++;
        Goal.GoalPickUpListener t_OnGoal = g => t_Goal++;
        Line.LineHitBallListener t_OnLine = (l, b) => t_Line++;
        Obstacle.BallHitListeners += t_OnObstacle;
        Goal.GoalPickUpListeners += t_OnGoal;
        Line.LineHitBallListeners += t_OnLine;
        // Removing in finally keeps the static listeners off later tests even when an assert
        // fails.
        try {
            Play.DrawLine();
            Play.Do("hit Obstacle", "hit Line(Clone)");
            // Star2 entering the obstacle or the goal is not counted; only the ball's hits are,
            // giving one of each.
            Play.Find("Obstacle").SendMessage("OnTriggerEnter2D", Play.Get<Collider2D>("Star2"));
            Play.Find("Goal").SendMessage("OnTriggerEnter2D", Play.Get<Collider2D>("Ball"));
            Play.Find("Goal").SendMessage("OnTriggerEnter2D", Play.Get<Collider2D>("Star2"));
            Assert.Equal((1, 1, 1), (t_Obstacle, t_Goal, t_Line));
        } finally {
            Obstacle.BallHitListeners -= t_OnObstacle;
            Goal.GoalPickUpListeners -= t_OnGoal;
            Line.LineHitBallListeners -= t_OnLine;
        }
    }

    [Fact]
    public void Shadows_CopyTheirObject_AndFollowIt()
    {
        Play.Start(() => LevelsList.SetLastLevelOpenedId(2));
        Transform t_Ball = Play.Find("Ball").transform;
        SpriteRenderer t_Shadow = Play.Get<SpriteRenderer>("BallShadow");
        // The shadow takes its object's sprite and draws on the Shadow sorting layer.
        Assert.Equal("Ball", t_Shadow.sprite.name);
        Assert.Equal("Shadow", t_Shadow.sortingLayerName);
        // One frame later the shadow sits at the ball's position plus (0.1, -0.1) with the same 30
        // degree turn.
        t_Ball.position = new Vector3(1, 2, 0);
        t_Ball.rotation = Quaternion.Euler(0, 0, 30);
        Play.Frames(1);
        Play.Near(1.1f, t_Shadow.transform.position.x);
        Play.Near(1.9f, t_Shadow.transform.position.y);
        Play.Near(30, t_Shadow.transform.eulerAngles.z);

        Mesh t_Mesh = Play.Get<MeshFilter>("MeshObject").mesh;
        Mesh t_ShadowMesh = Play.Get<MeshFilter>("MeshObjectShadow").mesh;
        // Assert.Equal compares these arrays element by element, so the shadow needs the same
        // contents, not the same array.
        Assert.Equal(t_Mesh.triangles, t_ShadowMesh.triangles);
        // New vertices on the source mesh reach the shadow mesh after one frame.
        t_Mesh.vertices = new[] { new Vector3(0, 0, 0), new Vector3(2, 0, 0), new Vector3(0, 2, 0) };
        Play.Frames(1);
        Assert.Equal(t_Mesh.vertices, t_ShadowMesh.vertices);
    }

    [Fact]
    public void Tweens_ScaleFadeAndMoveFromTheirBeginToTheirEnd()
    {
        Play.Start(() => LevelsList.SetLastLevelOpenedId(2));
        Transform t_Cloud = Play.Find("Cloud").transform;
        // The cloud nears x 1 after 3 seconds and x -1 after 3 more.
        Play.Do("wait 3");
        Assert.InRange(t_Cloud.localPosition.x, 0.95f, 1);
        Play.Do("wait 3");
        Assert.InRange(t_Cloud.localPosition.x, -1, -0.95f);

        Play.DrawLine();
        // Hitting Star1 spawns Star1Pickup at a scale of at most 0.5, which by 0.6 seconds grows
        // to 1.5 and fades to alpha 0.
        Play.Do("hit Star1");
        Transform t_Pickup = Play.Find("Star1Pickup").transform;
        Assert.InRange(t_Pickup.localScale.x, 0, 0.5f);
        Play.Do("wait 0.6");
        Play.Near(1.5f, t_Pickup.localScale.x);
        Play.Near(0, t_Pickup.GetComponent<SpriteRenderer>().color.a);
    }

    [Fact]
    public void Tweens_OnUI_WaitTheirDelay_MoveTheAnchor_AndCallBack()
    {
        Play.Clean();
        GameObject t_Panel = new GameObject("Panel");
        t_Panel.AddComponent<RectTransform>();
        Image t_Image = t_Panel.AddComponent<Image>();
        TweenMove t_Move = t_Panel.AddComponent<TweenMove>();
        t_Move.TweenMoveBegin = new TweenMove.TweenMoveBeginData { IsWork = true, Position = new Vector3(0, -100, 0) };
        t_Move.Duration = 1;
        // The 0.5 second delay holds the panel at its begin position of y -100 through the first
        // 30 frames.
        t_Move.Delay = 0.5f;
        TweenFade t_Fade = t_Panel.AddComponent<TweenFade>();
        t_Fade.FadeBegin = new TweenFade.FadeBeginData();
        t_Fade.FadeEnd = 0.2f;
        t_Fade.Duration = 1;
        bool t_IsDone = false;
        t_Move.StartTween(() => t_IsDone = true);
        t_Fade.StartTween();

        Play.Frames(30);
        Play.Near(-100, ((RectTransform)t_Panel.transform).anchoredPosition.y);
        // Another 61 frames, about 1.5 seconds in all, covers delay plus duration: the anchor is
        // back at 0, the image alpha at FadeEnd 0.2, and the callback has run.
        Play.Frames(61);
        Play.Near(0, ((RectTransform)t_Panel.transform).anchoredPosition.y);
        Play.Near(0.2f, t_Image.color.a);
        Assert.True(t_IsDone);
    }

    [Fact]
    public void FadeCanvas_FadesIn_AndHidesOnlyAfterFadingOut()
    {
        Play.Start();
        FadeCanvas t_Fade = fadeCanvas();
        int t_Called = 0;
        // Fade(1) shows the canvas at once and reaches alpha 1 within 0.4 seconds.
        t_Fade.Fade(1, () => t_Called++);
        Assert.True(Play.Shown("FadeCanvas"));
        Play.Do("wait 0.4");
        Assert.True(Play.Shown("FadeCanvas"));
        Play.Near(1, t_Fade.GetComponent<Image>().color.a);

        // Fade(0) hides the canvas only once the fade ends; each Fade calls its callback, making
        // two calls.
        t_Fade.Fade(0, () => t_Called++);
        Play.Do("wait 0.4");
        Assert.False(Play.Shown("FadeCanvas"));
        Assert.Equal(2, t_Called);
    }

    private static FadeCanvas fadeCanvas()
    {
        // Only root objects of the active scene are searched; null when none holds a FadeCanvas.
        foreach (GameObject t_Root in UnityEngine.SceneManagement.SceneManager.GetActiveScene().GetRootGameObjects())
        {
            if (t_Root.GetComponent<FadeCanvas>() != null)
            {
                return t_Root.GetComponent<FadeCanvas>();
            }
        }
        return null;
    }
}
