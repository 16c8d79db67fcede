/*
 * After a won game, waits DelayToShow seconds, then opens the rate-us menu or shows the win panel
 * directly; when rate-us finishes, the win panel is shown. The panel lays out one to three star
 * slots by the level's star total and gives earned stars the active sprite. Each star pops in with
 * a staggered scale tween, and a sound plays for each earned star. Try again is offered only when
 * some stars were missed. Loading a level or returning to level select hides the panel, which also
 * stops a pending show coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;

public class GameOverWinMenu : CanvasBase {

    [System.Serializable]
    public class AnimationData {
        public float TimeStarShow;
        public Ease AnimationEase = Ease.OutQuad;
        public float DelayFirstStar;
        public float DelayPerStar;
    }

    public LevelsList LevelsList;

    public GameObject TryAgainButton;

    public List<Image> Stars;

    public Sprite StarActive;
    public Sprite StarNegative;

    public AnimationData Animation;
    public float DelayToShow;

    public RateUsMenu RateUsMenu;

    protected override void start() {
        base.start();
        RateUsMenu.RateUsFinishedListeners += this.rateUsFinishedCallback;
    }

    protected override void onDestroy() {
        base.onDestroy();
        RateUsMenu.RateUsFinishedListeners -= this.rateUsFinishedCallback;
    }

    IEnumerator showCoroutine() {
        yield return new WaitForSeconds(DelayToShow);

        if (GameConfiguration.Instance.RateUsData.IsShowRateUs()) {
            this.RateUsMenu.Show();
        } else {
            this.showAndInit();
        }
    }

    private void showAndInit() {
        this.Show();

        List<Image> t_Stars = new List<Image>();

        foreach (Image t_Star in this.Stars) {
            t_Star.gameObject.SetActive(false);
        }

        // Same slot rule as the level tiles: a total of 1 uses the middle slot, 2 the outer pair,
        // and anything else all three.
        switch (this.LevelsList.CurrentLevel.StarCountTotal) {

            case 1:
                t_Stars.Add(this.Stars[1]);
                break;

            case 2:
                t_Stars.Add(this.Stars[0]);
                t_Stars.Add(this.Stars[2]);
                break;

            default:
                t_Stars.Add(this.Stars[0]);
                t_Stars.Add(this.Stars[1]);
                t_Stars.Add(this.Stars[2]);
                break;
        }

        foreach (Image t_Star in t_Stars) {
            t_Star.gameObject.SetActive(true);
        }
        for (int i = 0; i < t_Stars.Count; i++) {
            t_Stars[i].sprite = i < this.LevelsList.CurrentLevel.StarCountPickup ? this.StarActive : this.StarNegative;
        }

        for (int i = 0; i < t_Stars.Count; i++) {
            t_Stars[i].transform.localScale = Vector3.zero;
            // Each star starts at zero scale and begins growing after DelayFirstStar + i ×
            // DelayPerStar; for example, 0.5 + 2 × 0.3 = 1.1 s for the third star.
            t_Stars[i].transform.DOScale(1, this.Animation.TimeStarShow).SetDelay(this.Animation.DelayPerStar * i + this.Animation.DelayFirstStar).SetEase(this.Animation.AnimationEase);
            if(i < this.LevelsList.CurrentLevel.StarCountPickup) {
                // The sound fires a tenth of the way into the star's scale-up, and only for earned
                // stars.
                this.StartCoroutine(this.playStarSound(this.Animation.DelayPerStar * i + this.Animation.DelayFirstStar + this.Animation.TimeStarShow * 0.1f));
            }
        }

        // Try again appears only when fewer stars were collected than the level's total.
        this.TryAgainButton.SetActive(!(this.LevelsList.CurrentLevel.StarCountPickup == this.LevelsList.CurrentLevel.StarCountTotal));
    }

    IEnumerator playStarSound(float i_Delay) {
        yield return new WaitForSeconds(i_Delay);
        MKAudioManager.Instance.PlaySound("LevelCompleteStar");
    }

    protected override void gameStartCallback() {
    }

    protected override void gameOverCallback(bool i_IsGameWin) {
        if(i_IsGameWin) {
            this.StartCoroutine(this.showCoroutine());
        }
    }

    protected override void levelLoadedCallback(LevelsList i_LevelsList, Level i_CurrentLevel) {
        this.Hide();
    }

    protected override void gameStateUpdatedCallback(GameState.State i_State) {
        switch (i_State) {
            case GameState.State.Empty: break;
            case GameState.State.Game: break;
            case GameState.State.LevelSelect: this.Hide(); break;
            default: break;
        }
    }

    private void rateUsFinishedCallback() {
        this.showAndInit();
    }
}
