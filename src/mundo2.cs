/*
 * Draws a ten-level select screen with Unity's immediate-mode GUI and reports progress through
 * GPGMio.GPGLogro. Start scales three fonts and works out every rectangle once from the screen
 * size, storing them in the private x, y, w and h fields that OnGUI then only reads, so drawing
 * depends on Start having run first. On each pass OnGUI reads PlayerPrefs keys built from m2p1 to
 * m2p10 and their suffixes: the plain key decides whether the next level is unlocked, the
 * Estrellas key sets how many of three stars are lit, and the two time keys fill the labels.
 * Update reads the same pass and star keys every frame to choose its GPGLogro calls. Clicking an
 * unlocked button plays sonidoClick, loads the scene named after that level and saves PrimeraVez
 * as 1.
 */
using UnityEngine;

public class mundo2 : MonoBehaviour
{
    /// <summary>
    /// Style for the title box. Start scales its fontSize, and the scaled size also lifts the title
    /// above the first row, so a larger title font moves the title higher as well as making it
    /// bigger.
    /// </summary>
    public GUIStyle styleTitulo;

    /// <summary>
    /// Drawn instead of the numbered style on levels 2 to 10 while the level before is not stored
    /// as "Pasado". Level 1 never uses it, because its button has no lock check.
    /// </summary>
    public GUIStyle styleCandado;

    /// <summary>
    /// This style and the other numbered styles up to styleNumero10 are each used for one button,
    /// and only while that button is unlocked. The button text is empty, so everything visible on
    /// it comes from the style. Start does not scale these styles.
    /// </summary>
    public GUIStyle styleNumero1;

    public GUIStyle styleNumero2;

    public GUIStyle styleNumero3;

    public GUIStyle styleNumero4;

    public GUIStyle styleNumero5;

    public GUIStyle styleNumero6;

    public GUIStyle styleNumero7;

    public GUIStyle styleNumero8;

    public GUIStyle styleNumero9;

    public GUIStyle styleNumero10;

    /// <summary>
    /// Used for the "Best time:" and "Last time:" labels. After Start scales it, its fontSize is
    /// also the vertical step between the four text lines under each button, so changing it also
    /// changes that spacing.
    /// </summary>
    public GUIStyle styleTiempos;

    /// <summary>
    /// Used for the two numeric time values. Start scales it the same way as the label style, but
    /// the line spacing is taken from styleTiempos only, so a larger value font here does not push
    /// the lines apart.
    /// </summary>
    public GUIStyle styleTiempo;

    /// <summary>
    /// Lit star style. A level with a stored count of N, from 1 to 3, draws N of these starting
    /// from the left, and grey stars fill the remaining slots.
    /// </summary>
    public GUIStyle styleEstrellaAmarilla;

    /// <summary>
    /// Unlit star style. It fills the slots a count of 1 or 2 leaves empty, and it is used for all
    /// three slots whenever the stored count is not 1, 2 or 3.
    /// </summary>
    public GUIStyle styleEstrellaGris;

    /// <summary>
    /// Played once on each click of an unlocked level button, just before the scene load is
    /// requested. Clicks on locked buttons never reach it.
    /// </summary>
    public AudioSource sonidoClick;

    /// <summary>
    /// xt, yt, wt and ht hold the title rectangle. Start sets them and OnGUI reads them. The title
    /// starts at x = 0 and spans the full width.
    /// </summary>
    private float xt;

    private float yt;

    private float wt;

    private float ht;

    /// <summary>
    /// Each group of x, y, w and h fields from here to h10 holds one level button's rectangle.
    /// Start copies w1 into every width and height, so all ten buttons share one square size and
    /// only their x and y differ.
    /// </summary>
    private float x1;

    private float y1;

    private float w1;

    private float h1;

    private float x2;

    private float y2;

    private float w2;

    private float h2;

    private float x3;

    private float y3;

    private float w3;

    private float h3;

    private float x4;

    private float y4;

    private float w4;

    private float h4;

    private float x5;

    private float y5;

    private float w5;

    private float h5;

    private float x6;

    private float y6;

    private float w6;

    private float h6;

    private float x7;

    private float y7;

    private float w7;

    private float h7;

    private float x8;

    private float y8;

    private float w8;

    private float h8;

    private float x9;

    private float y9;

    private float w9;

    private float h9;

    /// <summary>
    /// Level 10's rectangle is in the fifth column of the second row, directly below level 5's,
    /// because both use Screen.width / 11 * 9 for x.
    /// </summary>
    private float x10;

    private float y10;

    private float w10;

    private float h10;

    public void Start()
    {
        // Font sizes are authored for a 1280-pixel-wide screen and scaled in proportion to the
        // actual width. The product is taken before dividing so integer division truncates only
        // once. For example, size 40 on an 800-pixel screen gives 40 * 800 / 1280 = 25. These
        // styles are changed in place, so every later read of fontSize sees the scaled value.
        this.styleTitulo.fontSize = this.styleTitulo.fontSize * Screen.width / 1280;
        // The two time styles scale the same way. The line spacing under each button is a multiple
        // of the scaled tiempos size, so that spacing also shrinks and grows with the screen
        // width.
        this.styleTiempos.fontSize = this.styleTiempos.fontSize * Screen.width / 1280;
        this.styleTiempo.fontSize = this.styleTiempo.fontSize * Screen.width / 1280;
        // With x = 0 and a width of Screen.width, the title box covers the whole screen width, so
        // the horizontal position of the text depends on how styleTitulo aligns it.
        this.xt = 0;
        // The title sits two scaled title font heights above the first row of buttons.
        // Screen.height / 6 is integer division done before the multiply, so a 720-pixel screen
        // gives 120 * 2 = 240, minus twice the title font size.
        this.yt = Screen.height / 6 * 2 - this.styleTitulo.fontSize * 2;
        this.wt = Screen.width;
        // The title box is one eighth of the screen height, 90 on a 720-pixel screen, and this
        // height does not depend on the title font size.
        this.ht = Screen.height / 8;
        // Buttons sit in columns at 1, 3, 5, 7 and 9 elevenths of the width. Each division
        // truncates first, so a 1280-pixel screen gives x = 116, 348, 580, 812 and 1044. Each
        // button is one tenth of the width (128) and square, so neighbouring buttons are spaced
        // 232 apart and leave a gap between them.
        this.x1 = Screen.width / 11;
        this.y1 = Screen.height / 6 * 2;
        // Button size comes from the width only. On a 1280x720 screen it is 128. With the rows
        // starting at 240 and 480, the second row begins 112 pixels below the bottom of the first,
        // which ends at 368.
        this.w1 = Screen.width / 10;
        // Taking h1 from w1 keeps the button square whatever the screen's aspect ratio. Every
        // other button copies these two values, so resizing here resizes the whole grid.
        this.h1 = this.w1;
        this.x2 = Screen.width / 11 * 3;
        // All five first-row buttons share this y, so their top edges line up.
        this.y2 = Screen.height / 6 * 2;
        this.w2 = this.w1;
        this.h2 = this.w1;
        this.x3 = Screen.width / 11 * 5;
        this.y3 = Screen.height / 6 * 2;
        this.w3 = this.w1;
        this.h3 = this.w1;
        this.x4 = Screen.width / 11 * 7;
        this.y4 = Screen.height / 6 * 2;
        this.w4 = this.w1;
        this.h4 = this.w1;
        this.x5 = Screen.width / 11 * 9;
        this.y5 = Screen.height / 6 * 2;
        this.w5 = this.w1;
        this.h5 = this.w1;
        // The second row repeats the five columns at four sixths of the height, for example y =
        // 480 on a 720-pixel screen. The time labels under the first row need to fit above this
        // row.
        this.x6 = Screen.width / 11;
        this.y6 = Screen.height / 6 * 4;
        this.w6 = this.w1;
        this.h6 = this.w1;
        this.x7 = Screen.width / 11 * 3;
        this.y7 = Screen.height / 6 * 4;
        this.w7 = this.w1;
        this.h7 = this.w1;
        this.x8 = Screen.width / 11 * 5;
        this.y8 = Screen.height / 6 * 4;
        this.w8 = this.w1;
        this.h8 = this.w1;
        this.x9 = Screen.width / 11 * 7;
        this.y9 = Screen.height / 6 * 4;
        this.w9 = this.w1;
        this.h9 = this.w1;
        this.x10 = Screen.width / 11 * 9;
        this.y10 = Screen.height / 6 * 4;
        this.w10 = this.w1;
        this.h10 = this.w1;
    }

    /// <summary>
    /// This runs every frame, so each achievement call repeats on every frame for as long as its
    /// condition holds. None of these calls is guarded by a flag of its own here.
    /// </summary>
    public void Update()
    {
        // The world achievement needs all ten levels stored with exactly the string "Pasado". A
        // missing key or any other text keeps it from firing.
        if (
            PlayerPrefs.GetString("m2p1") == "Pasado" && PlayerPrefs.GetString("m2p2") == "Pasado" && PlayerPrefs.GetString("m2p3") == "Pasado" && PlayerPrefs.GetString("m2p4") == "Pasado" && PlayerPrefs.GetString("m2p5") == "Pasado" && PlayerPrefs.GetString("m2p6") == "Pasado" && PlayerPrefs.GetString("m2p7") == "Pasado" && PlayerPrefs.GetString("m2p8") == "Pasado" && PlayerPrefs.GetString("m2p9") == "Pasado" && PlayerPrefs.GetString("m2p10") == "Pasado"
        )
        {
            // This call is reached only when all ten checks above hold. Because && is evaluated
            // left to right and stops early, reading ends at the first level not stored as
            // "Pasado", so before level 1 is passed only one key is read here per frame.
            GPGMio.GPGLogro("m2");
        }

        // Each level gets its own achievement only for a stored star count of exactly 3.
        if (PlayerPrefs.GetInt("m2p1Estrellas") == 3)
        {
            // A missing star key reads as 0 and does not match. A count of 1 or 2, or any value
            // above 3, makes no call either.
            GPGMio.GPGLogro("m2p1");
        }

        if (PlayerPrefs.GetInt("m2p2Estrellas") == 3)
        {
            // The ten star checks do not depend on each other. On a frame where several levels
            // hold 3 stars, one call is made for each of them, in level order.
            GPGMio.GPGLogro("m2p2");
        }

        if (PlayerPrefs.GetInt("m2p3Estrellas") == 3)
        {
            GPGMio.GPGLogro("m2p3");
        }

        if (PlayerPrefs.GetInt("m2p4Estrellas") == 3)
        {
            GPGMio.GPGLogro("m2p4");
        }

        if (PlayerPrefs.GetInt("m2p5Estrellas") == 3)
        {
            GPGMio.GPGLogro("m2p5");
        }

        if (PlayerPrefs.GetInt("m2p6Estrellas") == 3)
        {
            // Level 6 and the levels after it follow the same rule. Only the key prefix and the
            // string passed to GPGLogro change, and the two always match.
            GPGMio.GPGLogro("m2p6");
        }

        if (PlayerPrefs.GetInt("m2p7Estrellas") == 3)
        {
            GPGMio.GPGLogro("m2p7");
        }

        if (PlayerPrefs.GetInt("m2p8Estrellas") == 3)
        {
            GPGMio.GPGLogro("m2p8");
        }

        if (PlayerPrefs.GetInt("m2p9Estrellas") == 3)
        {
            GPGMio.GPGLogro("m2p9");
        }

        if (PlayerPrefs.GetInt("m2p10Estrellas") == 3)
        {
            // Level 10's star check is the last conditional call, so on any frame every
            // conditional call comes before the unconditional one below it.
            GPGMio.GPGLogro("m2p10");
        }

        // This call has no condition and is made on every frame while this screen is active.
        GPGMio.GPGLogro("Aterrizaje");
    }

    /// <summary>
    /// OnGUI can run several times per frame, once per GUI event. Every PlayerPrefs read below is
    /// repeated on each of those passes, so the screen reflects saved data as soon as it changes.
    /// </summary>
    public void OnGUI()
    {
        // title is assigned on every path below before it is read, so C#'s definite-assignment
        // rule is met without an initial value.
        string title;
        if (Application.loadedLevelName == "menuMundo1")
        {
            title = "MUNDO 1";
        }

        // This if-else sets the final value by itself: "MUNDO 2" only when the loaded scene is
        // named menuMundo2, and "MUNDO 1" for every other scene name, including menuMundo1.
        if (Application.loadedLevelName == "menuMundo2")
        {
            title = "MUNDO 2";
        }
        else
        {
            title = "MUNDO 1";
        }

        // The title is drawn before any button, so controls drawn later in the pass appear on top
        // where they overlap. With a scaled title font of 40 on a 720-pixel screen the box spans y
        // = 160 to 250, so the first row's top 10 pixels lie over it.
        GUI.Box(new Rect(this.xt, this.yt, this.wt, this.ht), title, this.styleTitulo);
        // Level 1 is never locked. Every later button is enabled only when the level before it is
        // stored as "Pasado".
        if (GUI.Button(new Rect(this.x1, this.y1, this.w1, this.h1), string.Empty, this.styleNumero1))
        {
            // GUI.Button returns true only on the GUI event that completes a click inside its
            // rectangle, so this block runs once per click and not on every OnGUI pass.
            this.sonidoClick.Play();
            // The level change is requested first. The flag write and the save after it still run
            // in this same call, so the flag is on disk before the new scene uses it.
            Application.LoadLevel("m2p1");
            // PrimeraVez is written as 1 on every launch from this screen, whichever level is
            // chosen, so its value does not show which level was opened.
            PlayerPrefs.SetInt("PrimeraVez", 1);
            PlayerPrefs.Save();
        }

        // Stars sit along the bottom edge of the button, each one fifth of the button width. With
        // w = 128, each star is 25.6 wide, the left star starts at x, and the right star starts at
        // x + 102.4. Any stored value other than 1, 2 or 3, including 0 for a missing key, falls
        // through to three grey stars.
        if (PlayerPrefs.GetInt("m2p1Estrellas") == 1)
        {
            // Each star's top edge is the button's bottom edge minus one star height, so the stars
            // sit inside the button. On 1280x720 that is 240 + 128 - 25.6 = 342.4.
            GUI.Box(
                new Rect(this.x1, this.y1 + this.h1 - this.w1 / 5, this.w1 / 5, this.w1 / 5), string.Empty, this.styleEstrellaAmarilla
            );
            // The middle star starts at half the button width minus half a star width, which
            // centers it. With w = 128 it starts at 64 - 12.8 = 51.2 and ends at 76.8.
            GUI.Box(
                new Rect(this.x1 + (this.w1 / 2 - this.w1 / 10), this.y1 + this.h1 - this.w1 / 5, this.w1 / 5, this.w1 / 5), string.Empty, this.styleEstrellaGris
            );
            // The right star's left edge is one star width in from the button's right edge, so its
            // right edge lines up with the button's.
            GUI.Box(new Rect(this.x1 + this.w1 - this.w1 / 5, this.y1 + this.h1 - this.w1 / 5, this.w1 / 5, this.w1 / 5), string.Empty, this.styleEstrellaGris);
        }
        else
        {
            // This second read of the same key runs only when the stored value is not 1. A value
            // of 2 lights the left and middle stars and leaves the right one grey.
            if (PlayerPrefs.GetInt("m2p1Estrellas") == 2)
            {
                GUI.Box(
                    new Rect(this.x1, this.y1 + this.h1 - this.w1 / 5, this.w1 / 5, this.w1 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(
                    new Rect(this.x1 + (this.w1 / 2 - this.w1 / 10), this.y1 + this.h1 - this.w1 / 5, this.w1 / 5, this.w1 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(new Rect(this.x1 + this.w1 - this.w1 / 5, this.y1 + this.h1 - this.w1 / 5, this.w1 / 5, this.w1 / 5), string.Empty, this.styleEstrellaGris);
            }
            else
            {
                // Reached only when the value is neither 1 nor 2. A value of exactly 3 lights all
                // three stars. This is the same count that makes Update call GPGLogro for this
                // level.
                if (PlayerPrefs.GetInt("m2p1Estrellas") == 3)
                {
                    GUI.Box(
                        new Rect(this.x1, this.y1 + this.h1 - this.w1 / 5, this.w1 / 5, this.w1 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x1 + (this.w1 / 2 - this.w1 / 10), this.y1 + this.h1 - this.w1 / 5, this.w1 / 5, this.w1 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x1 + this.w1 - this.w1 / 5, this.y1 + this.h1 - this.w1 / 5, this.w1 / 5, this.w1 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                }
                else
                {
                    // This branch takes 0, negative values and anything above 3, so a level that
                    // is locked or not yet played still shows three grey star slots.
                    GUI.Box(
                        new Rect(this.x1, this.y1 + this.h1 - this.w1 / 5, this.w1 / 5, this.w1 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(
                        new Rect(this.x1 + (this.w1 / 2 - this.w1 / 10), this.y1 + this.h1 - this.w1 / 5, this.w1 / 5, this.w1 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(new Rect(this.x1 + this.w1 - this.w1 / 5, this.y1 + this.h1 - this.w1 / 5, this.w1 / 5, this.w1 / 5), string.Empty, this.styleEstrellaGris);
                }
            }
        }

        // Four text lines are stacked under the button, each one scaled tiempos font size below
        // the last: best-time label, best time, last-time label, last time. Each box is as tall as
        // the button, so the boxes overlap and only the text offsets set the spacing.
        GUI.Box(new Rect(this.x1, this.y1 + this.h1, this.w1, this.h1), "Best time:", this.styleTiempos);
        // Concatenating the float with an empty string turns it into text. A missing key reads as
        // 0 and is shown as 0.
        GUI.Box(
            new Rect(this.x1, this.y1 + this.h1 + this.styleTiempos.fontSize * 1, this.w1, this.h1), string.Empty + PlayerPrefs.GetFloat("m2p1MejorTiempo"), this.styleTiempo
        );
        // With a scaled tiempos size of 20, the four lines under a first-row button at y = 240 and
        // h = 128 start at 368, 388, 408 and 428.
        GUI.Box(new Rect(this.x1, this.y1 + this.h1 + this.styleTiempos.fontSize * 2, this.w1, this.h1), "Last time:", this.styleTiempos);
        // The last time comes from a different key than the best time, so the two values can
        // differ. This screen only reads them and never writes either one.
        GUI.Box(
            new Rect(this.x1, this.y1 + this.h1 + this.styleTiempos.fontSize * 3, this.w1, this.h1), string.Empty + PlayerPrefs.GetFloat("m2p1Tiempo"), this.styleTiempo
        );
        // The lock on level 2 depends on level 1's saved state. Each following block uses the same
        // pattern, always checking the level before it.
        if (PlayerPrefs.GetString("m2p1") == "Pasado")
        {
            // While unlocked, the button uses styleNumero2, and a click on it starts level 2 in
            // the same way as level 1's button.
            if (GUI.Button(new Rect(this.x2, this.y2, this.w2, this.h2), string.Empty, this.styleNumero2))
            {
                this.sonidoClick.Play();
                // The string passed to LoadLevel here is the same m2p2 string used as the key
                // prefix for this level's saved data.
                Application.LoadLevel("m2p2");
                PlayerPrefs.SetInt("PrimeraVez", 1);
                PlayerPrefs.Save();
            }
        }
        else
        {
            // The locked button is still drawn so the padlock shows in the grid. Its click result
            // is ignored, so clicking it does nothing.
            GUI.Button(new Rect(this.x2, this.y2, this.w2, this.h2), string.Empty, this.styleCandado);
        }

        // Same star rules as level 1: exactly 1, 2 or 3 lights that many stars, and anything else
        // shows all grey.
        if (PlayerPrefs.GetInt("m2p2Estrellas") == 1)
        {
            // Level 2's star rectangles use the same arithmetic with x2. On a 1280-pixel screen
            // the three stars start at 348, 399.2 and 450.4.
            GUI.Box(
                new Rect(this.x2, this.y2 + this.h2 - this.w2 / 5, this.w2 / 5, this.w2 / 5), string.Empty, this.styleEstrellaAmarilla
            );
            GUI.Box(
                new Rect(this.x2 + (this.w2 / 2 - this.w2 / 10), this.y2 + this.h2 - this.w2 / 5, this.w2 / 5, this.w2 / 5), string.Empty, this.styleEstrellaGris
            );
            GUI.Box(new Rect(this.x2 + this.w2 - this.w2 / 5, this.y2 + this.h2 - this.w2 / 5, this.w2 / 5, this.w2 / 5), string.Empty, this.styleEstrellaGris);
        }
        else
        {
            // The same key is read again here and in the next check, so one OnGUI pass reads a
            // level's star key up to three times.
            if (PlayerPrefs.GetInt("m2p2Estrellas") == 2)
            {
                GUI.Box(
                    new Rect(this.x2, this.y2 + this.h2 - this.w2 / 5, this.w2 / 5, this.w2 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(
                    new Rect(this.x2 + (this.w2 / 2 - this.w2 / 10), this.y2 + this.h2 - this.w2 / 5, this.w2 / 5, this.w2 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(new Rect(this.x2 + this.w2 - this.w2 / 5, this.y2 + this.h2 - this.w2 / 5, this.w2 / 5, this.w2 / 5), string.Empty, this.styleEstrellaGris);
            }
            else
            {
                if (PlayerPrefs.GetInt("m2p2Estrellas") == 3)
                {
                    GUI.Box(
                        new Rect(this.x2, this.y2 + this.h2 - this.w2 / 5, this.w2 / 5, this.w2 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x2 + (this.w2 / 2 - this.w2 / 10), this.y2 + this.h2 - this.w2 / 5, this.w2 / 5, this.w2 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x2 + this.w2 - this.w2 / 5, this.y2 + this.h2 - this.w2 / 5, this.w2 / 5, this.w2 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                }
                else
                {
                    // Level 2's stars are drawn whether or not its button is locked, so a locked
                    // level can still show grey slots.
                    GUI.Box(
                        new Rect(this.x2, this.y2 + this.h2 - this.w2 / 5, this.w2 / 5, this.w2 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(
                        new Rect(this.x2 + (this.w2 / 2 - this.w2 / 10), this.y2 + this.h2 - this.w2 / 5, this.w2 / 5, this.w2 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(new Rect(this.x2 + this.w2 - this.w2 / 5, this.y2 + this.h2 - this.w2 / 5, this.w2 / 5, this.w2 / 5), string.Empty, this.styleEstrellaGris);
                }
            }
        }

        // The times under level 2 are drawn whether or not the button is locked, so a locked level
        // shows whatever the keys hold, which is 0 when they are missing.
        GUI.Box(new Rect(this.x2, this.y2 + this.h2, this.w2, this.h2), "Best time:", this.styleTiempos);
        // Adding a float to a string calls its ToString with the current culture, so a time like
        // 12.5 may appear with a comma as the decimal separator on some devices. No rounding is
        // applied to the value.
        GUI.Box(
            new Rect(this.x2, this.y2 + this.h2 + this.styleTiempos.fontSize * 1, this.w2, this.h2), string.Empty + PlayerPrefs.GetFloat("m2p2MejorTiempo"), this.styleTiempo
        );
        GUI.Box(new Rect(this.x2, this.y2 + this.h2 + this.styleTiempos.fontSize * 2, this.w2, this.h2), "Last time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x2, this.y2 + this.h2 + this.styleTiempos.fontSize * 3, this.w2, this.h2), string.Empty + PlayerPrefs.GetFloat("m2p2Tiempo"), this.styleTiempo
        );
        // Level 3 unlocks only after level 2 is stored as "Pasado".
        if (PlayerPrefs.GetString("m2p2") == "Pasado")
        {
            // Column 3 is the middle column. On a 1280-pixel screen x3 is 580, so the button spans
            // 580 to 708, with its center at 644, close to the screen's center at 640.
            if (GUI.Button(new Rect(this.x3, this.y3, this.w3, this.h3), string.Empty, this.styleNumero3))
            {
                this.sonidoClick.Play();
                // Level 3 is launched the same way as the others: sound, scene request, then
                // PrimeraVez saved as 1.
                Application.LoadLevel("m2p3");
                PlayerPrefs.SetInt("PrimeraVez", 1);
                PlayerPrefs.Save();
            }
        }
        else
        {
            // Clicking the padlocked level 3 button plays no sound, loads nothing and leaves
            // PrimeraVez unchanged, because the value GUI.Button returns is ignored.
            GUI.Button(new Rect(this.x3, this.y3, this.w3, this.h3), string.Empty, this.styleCandado);
        }

        // Level 3's stars are read from m2p3Estrellas. Update reads the same key and calls
        // GPGLogro for this level only at exactly 3.
        if (PlayerPrefs.GetInt("m2p3Estrellas") == 1)
        {
            GUI.Box(
                new Rect(this.x3, this.y3 + this.h3 - this.w3 / 5, this.w3 / 5, this.w3 / 5), string.Empty, this.styleEstrellaAmarilla
            );
            GUI.Box(
                new Rect(this.x3 + (this.w3 / 2 - this.w3 / 10), this.y3 + this.h3 - this.w3 / 5, this.w3 / 5, this.w3 / 5), string.Empty, this.styleEstrellaGris
            );
            GUI.Box(new Rect(this.x3 + this.w3 - this.w3 / 5, this.y3 + this.h3 - this.w3 / 5, this.w3 / 5, this.w3 / 5), string.Empty, this.styleEstrellaGris);
        }
        else
        {
            if (PlayerPrefs.GetInt("m2p3Estrellas") == 2)
            {
                GUI.Box(
                    new Rect(this.x3, this.y3 + this.h3 - this.w3 / 5, this.w3 / 5, this.w3 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(
                    new Rect(this.x3 + (this.w3 / 2 - this.w3 / 10), this.y3 + this.h3 - this.w3 / 5, this.w3 / 5, this.w3 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(new Rect(this.x3 + this.w3 - this.w3 / 5, this.y3 + this.h3 - this.w3 / 5, this.w3 / 5, this.w3 / 5), string.Empty, this.styleEstrellaGris);
            }
            else
            {
                if (PlayerPrefs.GetInt("m2p3Estrellas") == 3)
                {
                    GUI.Box(
                        new Rect(this.x3, this.y3 + this.h3 - this.w3 / 5, this.w3 / 5, this.w3 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x3 + (this.w3 / 2 - this.w3 / 10), this.y3 + this.h3 - this.w3 / 5, this.w3 / 5, this.w3 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x3 + this.w3 - this.w3 / 5, this.y3 + this.h3 - this.w3 / 5, this.w3 / 5, this.w3 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                }
                else
                {
                    // As with every level, the all-grey branch also covers a key that was never
                    // saved.
                    GUI.Box(
                        new Rect(this.x3, this.y3 + this.h3 - this.w3 / 5, this.w3 / 5, this.w3 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(
                        new Rect(this.x3 + (this.w3 / 2 - this.w3 / 10), this.y3 + this.h3 - this.w3 / 5, this.w3 / 5, this.w3 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(new Rect(this.x3 + this.w3 - this.w3 / 5, this.y3 + this.h3 - this.w3 / 5, this.w3 / 5, this.w3 / 5), string.Empty, this.styleEstrellaGris);
                }
            }
        }

        // Column 3's labels start at y = 368 on a 720-pixel screen, like every first-row column,
        // because all five buttons share y1 and h1.
        GUI.Box(new Rect(this.x3, this.y3 + this.h3, this.w3, this.h3), "Best time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x3, this.y3 + this.h3 + this.styleTiempos.fontSize * 1, this.w3, this.h3), string.Empty + PlayerPrefs.GetFloat("m2p3MejorTiempo"), this.styleTiempo
        );
        GUI.Box(new Rect(this.x3, this.y3 + this.h3 + this.styleTiempos.fontSize * 2, this.w3, this.h3), "Last time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x3, this.y3 + this.h3 + this.styleTiempos.fontSize * 3, this.w3, this.h3), string.Empty + PlayerPrefs.GetFloat("m2p3Tiempo"), this.styleTiempo
        );
        // Level 4 unlocks only after level 3 is stored as "Pasado".
        if (PlayerPrefs.GetString("m2p3") == "Pasado")
        {
            // Level 4 opens once level 3 is stored as "Pasado", whatever level 3's star count is,
            // so a level with 0 or 1 stars still unlocks the next.
            if (GUI.Button(new Rect(this.x4, this.y4, this.w4, this.h4), string.Empty, this.styleNumero4))
            {
                this.sonidoClick.Play();
                Application.LoadLevel("m2p4");
                PlayerPrefs.SetInt("PrimeraVez", 1);
                PlayerPrefs.Save();
            }
        }
        else
        {
            // Both branches call GUI.Button once, so locking or unlocking a level does not change
            // how many controls this pass creates or the order they come in.
            GUI.Button(new Rect(this.x4, this.y4, this.w4, this.h4), string.Empty, this.styleCandado);
        }

        // The star slots for level 4 start at x4 on a 1280-pixel screen, which is 812 there, and
        // the right star ends at 940.
        if (PlayerPrefs.GetInt("m2p4Estrellas") == 1)
        {
            GUI.Box(
                new Rect(this.x4, this.y4 + this.h4 - this.w4 / 5, this.w4 / 5, this.w4 / 5), string.Empty, this.styleEstrellaAmarilla
            );
            GUI.Box(
                new Rect(this.x4 + (this.w4 / 2 - this.w4 / 10), this.y4 + this.h4 - this.w4 / 5, this.w4 / 5, this.w4 / 5), string.Empty, this.styleEstrellaGris
            );
            GUI.Box(new Rect(this.x4 + this.w4 - this.w4 / 5, this.y4 + this.h4 - this.w4 / 5, this.w4 / 5, this.w4 / 5), string.Empty, this.styleEstrellaGris);
        }
        else
        {
            if (PlayerPrefs.GetInt("m2p4Estrellas") == 2)
            {
                GUI.Box(
                    new Rect(this.x4, this.y4 + this.h4 - this.w4 / 5, this.w4 / 5, this.w4 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(
                    new Rect(this.x4 + (this.w4 / 2 - this.w4 / 10), this.y4 + this.h4 - this.w4 / 5, this.w4 / 5, this.w4 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(new Rect(this.x4 + this.w4 - this.w4 / 5, this.y4 + this.h4 - this.w4 / 5, this.w4 / 5, this.w4 / 5), string.Empty, this.styleEstrellaGris);
            }
            else
            {
                if (PlayerPrefs.GetInt("m2p4Estrellas") == 3)
                {
                    GUI.Box(
                        new Rect(this.x4, this.y4 + this.h4 - this.w4 / 5, this.w4 / 5, this.w4 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x4 + (this.w4 / 2 - this.w4 / 10), this.y4 + this.h4 - this.w4 / 5, this.w4 / 5, this.w4 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x4 + this.w4 - this.w4 / 5, this.y4 + this.h4 - this.w4 / 5, this.w4 / 5, this.w4 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                }
                else
                {
                    GUI.Box(
                        new Rect(this.x4, this.y4 + this.h4 - this.w4 / 5, this.w4 / 5, this.w4 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(
                        new Rect(this.x4 + (this.w4 / 2 - this.w4 / 10), this.y4 + this.h4 - this.w4 / 5, this.w4 / 5, this.w4 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(new Rect(this.x4 + this.w4 - this.w4 / 5, this.y4 + this.h4 - this.w4 / 5, this.w4 / 5, this.w4 / 5), string.Empty, this.styleEstrellaGris);
                }
            }
        }

        // Level 4's text lines use the same four offsets as the other columns, so all first-row
        // labels line up across the screen.
        GUI.Box(new Rect(this.x4, this.y4 + this.h4, this.w4, this.h4), "Best time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x4, this.y4 + this.h4 + this.styleTiempos.fontSize * 1, this.w4, this.h4), string.Empty + PlayerPrefs.GetFloat("m2p4MejorTiempo"), this.styleTiempo
        );
        GUI.Box(new Rect(this.x4, this.y4 + this.h4 + this.styleTiempos.fontSize * 2, this.w4, this.h4), "Last time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x4, this.y4 + this.h4 + this.styleTiempos.fontSize * 3, this.w4, this.h4), string.Empty + PlayerPrefs.GetFloat("m2p4Tiempo"), this.styleTiempo
        );
        // Level 5 unlocks only after level 4 is stored as "Pasado".
        if (PlayerPrefs.GetString("m2p4") == "Pasado")
        {
            // Column 5 is the rightmost. On a 1280-pixel screen x5 is 1044 and the button ends at
            // 1172, leaving 108 pixels to the right edge against 116 on the left.
            if (GUI.Button(new Rect(this.x5, this.y5, this.w5, this.h5), string.Empty, this.styleNumero5))
            {
                this.sonidoClick.Play();
                Application.LoadLevel("m2p5");
                PlayerPrefs.SetInt("PrimeraVez", 1);
                PlayerPrefs.Save();
            }
        }
        else
        {
            // Level 5 stays padlocked until m2p4 holds exactly "Pasado". Any other text, including
            // a different capitalisation, keeps it locked.
            GUI.Button(new Rect(this.x5, this.y5, this.w5, this.h5), string.Empty, this.styleCandado);
        }

        // Level 5's three star slots end at x5 + w5, 1172 on a 1280-pixel screen, the same right
        // edge as the button.
        if (PlayerPrefs.GetInt("m2p5Estrellas") == 1)
        {
            GUI.Box(
                new Rect(this.x5, this.y5 + this.h5 - this.w5 / 5, this.w5 / 5, this.w5 / 5), string.Empty, this.styleEstrellaAmarilla
            );
            GUI.Box(
                new Rect(this.x5 + (this.w5 / 2 - this.w5 / 10), this.y5 + this.h5 - this.w5 / 5, this.w5 / 5, this.w5 / 5), string.Empty, this.styleEstrellaGris
            );
            GUI.Box(new Rect(this.x5 + this.w5 - this.w5 / 5, this.y5 + this.h5 - this.w5 / 5, this.w5 / 5, this.w5 / 5), string.Empty, this.styleEstrellaGris);
        }
        else
        {
            if (PlayerPrefs.GetInt("m2p5Estrellas") == 2)
            {
                GUI.Box(
                    new Rect(this.x5, this.y5 + this.h5 - this.w5 / 5, this.w5 / 5, this.w5 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(
                    new Rect(this.x5 + (this.w5 / 2 - this.w5 / 10), this.y5 + this.h5 - this.w5 / 5, this.w5 / 5, this.w5 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(new Rect(this.x5 + this.w5 - this.w5 / 5, this.y5 + this.h5 - this.w5 / 5, this.w5 / 5, this.w5 / 5), string.Empty, this.styleEstrellaGris);
            }
            else
            {
                if (PlayerPrefs.GetInt("m2p5Estrellas") == 3)
                {
                    GUI.Box(
                        new Rect(this.x5, this.y5 + this.h5 - this.w5 / 5, this.w5 / 5, this.w5 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x5 + (this.w5 / 2 - this.w5 / 10), this.y5 + this.h5 - this.w5 / 5, this.w5 / 5, this.w5 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x5 + this.w5 - this.w5 / 5, this.y5 + this.h5 - this.w5 / 5, this.w5 / 5, this.w5 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                }
                else
                {
                    GUI.Box(
                        new Rect(this.x5, this.y5 + this.h5 - this.w5 / 5, this.w5 / 5, this.w5 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(
                        new Rect(this.x5 + (this.w5 / 2 - this.w5 / 10), this.y5 + this.h5 - this.w5 / 5, this.w5 / 5, this.w5 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(new Rect(this.x5 + this.w5 - this.w5 / 5, this.y5 + this.h5 - this.w5 / 5, this.w5 / 5, this.w5 / 5), string.Empty, this.styleEstrellaGris);
                }
            }
        }

        // Level 5's labels are the last ones in the first row. With a scaled tiempos size of 20
        // the last line starts at 428, 52 pixels above the second row at 480 on a 720-pixel
        // screen.
        GUI.Box(new Rect(this.x5, this.y5 + this.h5, this.w5, this.h5), "Best time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x5, this.y5 + this.h5 + this.styleTiempos.fontSize * 1, this.w5, this.h5), string.Empty + PlayerPrefs.GetFloat("m2p5MejorTiempo"), this.styleTiempo
        );
        GUI.Box(new Rect(this.x5, this.y5 + this.h5 + this.styleTiempos.fontSize * 2, this.w5, this.h5), "Last time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x5, this.y5 + this.h5 + this.styleTiempos.fontSize * 3, this.w5, this.h5), string.Empty + PlayerPrefs.GetFloat("m2p5Tiempo"), this.styleTiempo
        );
        // Level 6 is the first button on the second row. It unlocks only after level 5 is stored
        // as "Pasado".
        if (PlayerPrefs.GetString("m2p5") == "Pasado")
        {
            // Level 6 is the first second-row button. On 1280x720 it spans y = 480 to 608, with
            // its stars starting at 480 + 128 - 25.6 = 582.4.
            if (GUI.Button(new Rect(this.x6, this.y6, this.w6, this.h6), string.Empty, this.styleNumero6))
            {
                this.sonidoClick.Play();
                Application.LoadLevel("m2p6");
                PlayerPrefs.SetInt("PrimeraVez", 1);
                PlayerPrefs.Save();
            }
        }
        else
        {
            // Level 6 reads level 5's pass key, so the lock chain carries on from the end of the
            // first row to the start of the second.
            GUI.Button(new Rect(this.x6, this.y6, this.w6, this.h6), string.Empty, this.styleCandado);
        }

        // Star placement for the second row uses y6 the same way the first row uses y1, so only
        // the vertical offset differs from level 1.
        if (PlayerPrefs.GetInt("m2p6Estrellas") == 1)
        {
            GUI.Box(
                new Rect(this.x6, this.y6 + this.h6 - this.w6 / 5, this.w6 / 5, this.w6 / 5), string.Empty, this.styleEstrellaAmarilla
            );
            GUI.Box(
                new Rect(this.x6 + (this.w6 / 2 - this.w6 / 10), this.y6 + this.h6 - this.w6 / 5, this.w6 / 5, this.w6 / 5), string.Empty, this.styleEstrellaGris
            );
            GUI.Box(new Rect(this.x6 + this.w6 - this.w6 / 5, this.y6 + this.h6 - this.w6 / 5, this.w6 / 5, this.w6 / 5), string.Empty, this.styleEstrellaGris);
        }
        else
        {
            if (PlayerPrefs.GetInt("m2p6Estrellas") == 2)
            {
                GUI.Box(
                    new Rect(this.x6, this.y6 + this.h6 - this.w6 / 5, this.w6 / 5, this.w6 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(
                    new Rect(this.x6 + (this.w6 / 2 - this.w6 / 10), this.y6 + this.h6 - this.w6 / 5, this.w6 / 5, this.w6 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(new Rect(this.x6 + this.w6 - this.w6 / 5, this.y6 + this.h6 - this.w6 / 5, this.w6 / 5, this.w6 / 5), string.Empty, this.styleEstrellaGris);
            }
            else
            {
                if (PlayerPrefs.GetInt("m2p6Estrellas") == 3)
                {
                    GUI.Box(
                        new Rect(this.x6, this.y6 + this.h6 - this.w6 / 5, this.w6 / 5, this.w6 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x6 + (this.w6 / 2 - this.w6 / 10), this.y6 + this.h6 - this.w6 / 5, this.w6 / 5, this.w6 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x6 + this.w6 - this.w6 / 5, this.y6 + this.h6 - this.w6 / 5, this.w6 / 5, this.w6 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                }
                else
                {
                    GUI.Box(
                        new Rect(this.x6, this.y6 + this.h6 - this.w6 / 5, this.w6 / 5, this.w6 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(
                        new Rect(this.x6 + (this.w6 / 2 - this.w6 / 10), this.y6 + this.h6 - this.w6 / 5, this.w6 / 5, this.w6 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(new Rect(this.x6 + this.w6 - this.w6 / 5, this.y6 + this.h6 - this.w6 / 5, this.w6 / 5, this.w6 / 5), string.Empty, this.styleEstrellaGris);
                }
            }
        }

        // Under the second row the labels start at 608. With a scaled tiempos size of 20, the last
        // line starts at 668 on a 720-pixel screen.
        GUI.Box(new Rect(this.x6, this.y6 + this.h6, this.w6, this.h6), "Best time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x6, this.y6 + this.h6 + this.styleTiempos.fontSize * 1, this.w6, this.h6), string.Empty + PlayerPrefs.GetFloat("m2p6MejorTiempo"), this.styleTiempo
        );
        GUI.Box(new Rect(this.x6, this.y6 + this.h6 + this.styleTiempos.fontSize * 2, this.w6, this.h6), "Last time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x6, this.y6 + this.h6 + this.styleTiempos.fontSize * 3, this.w6, this.h6), string.Empty + PlayerPrefs.GetFloat("m2p6Tiempo"), this.styleTiempo
        );
        // Level 7 unlocks only after level 6 is stored as "Pasado".
        if (PlayerPrefs.GetString("m2p6") == "Pasado")
        {
            // Level 7 sits below level 2 in the second column. Its unlock depends on level 6, the
            // button to its left.
            if (GUI.Button(new Rect(this.x7, this.y7, this.w7, this.h7), string.Empty, this.styleNumero7))
            {
                this.sonidoClick.Play();
                Application.LoadLevel("m2p7");
                PlayerPrefs.SetInt("PrimeraVez", 1);
                PlayerPrefs.Save();
            }
        }
        else
        {
            // Locked level 7 is drawn with styleCandado at the same rectangle it uses when
            // unlocked, so the grid keeps the same layout either way.
            GUI.Button(new Rect(this.x7, this.y7, this.w7, this.h7), string.Empty, this.styleCandado);
        }

        // Level 7 uses the same three checks in order 1, 2, 3, and the last else draws all grey
        // stars.
        if (PlayerPrefs.GetInt("m2p7Estrellas") == 1)
        {
            GUI.Box(
                new Rect(this.x7, this.y7 + this.h7 - this.w7 / 5, this.w7 / 5, this.w7 / 5), string.Empty, this.styleEstrellaAmarilla
            );
            GUI.Box(
                new Rect(this.x7 + (this.w7 / 2 - this.w7 / 10), this.y7 + this.h7 - this.w7 / 5, this.w7 / 5, this.w7 / 5), string.Empty, this.styleEstrellaGris
            );
            GUI.Box(new Rect(this.x7 + this.w7 - this.w7 / 5, this.y7 + this.h7 - this.w7 / 5, this.w7 / 5, this.w7 / 5), string.Empty, this.styleEstrellaGris);
        }
        else
        {
            if (PlayerPrefs.GetInt("m2p7Estrellas") == 2)
            {
                GUI.Box(
                    new Rect(this.x7, this.y7 + this.h7 - this.w7 / 5, this.w7 / 5, this.w7 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(
                    new Rect(this.x7 + (this.w7 / 2 - this.w7 / 10), this.y7 + this.h7 - this.w7 / 5, this.w7 / 5, this.w7 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(new Rect(this.x7 + this.w7 - this.w7 / 5, this.y7 + this.h7 - this.w7 / 5, this.w7 / 5, this.w7 / 5), string.Empty, this.styleEstrellaGris);
            }
            else
            {
                if (PlayerPrefs.GetInt("m2p7Estrellas") == 3)
                {
                    GUI.Box(
                        new Rect(this.x7, this.y7 + this.h7 - this.w7 / 5, this.w7 / 5, this.w7 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x7 + (this.w7 / 2 - this.w7 / 10), this.y7 + this.h7 - this.w7 / 5, this.w7 / 5, this.w7 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x7 + this.w7 - this.w7 / 5, this.y7 + this.h7 - this.w7 / 5, this.w7 / 5, this.w7 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                }
                else
                {
                    GUI.Box(
                        new Rect(this.x7, this.y7 + this.h7 - this.w7 / 5, this.w7 / 5, this.w7 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(
                        new Rect(this.x7 + (this.w7 / 2 - this.w7 / 10), this.y7 + this.h7 - this.w7 / 5, this.w7 / 5, this.w7 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(new Rect(this.x7 + this.w7 - this.w7 / 5, this.y7 + this.h7 - this.w7 / 5, this.w7 / 5, this.w7 / 5), string.Empty, this.styleEstrellaGris);
                }
            }
        }

        // Level 7's times come from m2p7MejorTiempo and m2p7Tiempo, and a missing key shows as 0.
        GUI.Box(new Rect(this.x7, this.y7 + this.h7, this.w7, this.h7), "Best time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x7, this.y7 + this.h7 + this.styleTiempos.fontSize * 1, this.w7, this.h7), string.Empty + PlayerPrefs.GetFloat("m2p7MejorTiempo"), this.styleTiempo
        );
        GUI.Box(new Rect(this.x7, this.y7 + this.h7 + this.styleTiempos.fontSize * 2, this.w7, this.h7), "Last time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x7, this.y7 + this.h7 + this.styleTiempos.fontSize * 3, this.w7, this.h7), string.Empty + PlayerPrefs.GetFloat("m2p7Tiempo"), this.styleTiempo
        );
        // Level 8 unlocks only after level 7 is stored as "Pasado".
        if (PlayerPrefs.GetString("m2p7") == "Pasado")
        {
            // Level 8 is in the middle of the second row, below level 3, and it unlocks from level
            // 7's pass key.
            if (GUI.Button(new Rect(this.x8, this.y8, this.w8, this.h8), string.Empty, this.styleNumero8))
            {
                this.sonidoClick.Play();
                // As with every level, the scene name requested here matches the prefix this
                // screen uses for the level's keys.
                Application.LoadLevel("m2p8");
                PlayerPrefs.SetInt("PrimeraVez", 1);
                PlayerPrefs.Save();
            }
        }
        else
        {
            // Clicking the padlock for level 8 does nothing, because the value GUI.Button returns
            // is not used.
            GUI.Button(new Rect(this.x8, this.y8, this.w8, this.h8), string.Empty, this.styleCandado);
        }

        // Level 8's stars follow the same branch order. A value of 2 shows two lit stars and one
        // grey star at the right.
        if (PlayerPrefs.GetInt("m2p8Estrellas") == 1)
        {
            GUI.Box(
                new Rect(this.x8, this.y8 + this.h8 - this.w8 / 5, this.w8 / 5, this.w8 / 5), string.Empty, this.styleEstrellaAmarilla
            );
            GUI.Box(
                new Rect(this.x8 + (this.w8 / 2 - this.w8 / 10), this.y8 + this.h8 - this.w8 / 5, this.w8 / 5, this.w8 / 5), string.Empty, this.styleEstrellaGris
            );
            GUI.Box(new Rect(this.x8 + this.w8 - this.w8 / 5, this.y8 + this.h8 - this.w8 / 5, this.w8 / 5, this.w8 / 5), string.Empty, this.styleEstrellaGris);
        }
        else
        {
            if (PlayerPrefs.GetInt("m2p8Estrellas") == 2)
            {
                GUI.Box(
                    new Rect(this.x8, this.y8 + this.h8 - this.w8 / 5, this.w8 / 5, this.w8 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(
                    new Rect(this.x8 + (this.w8 / 2 - this.w8 / 10), this.y8 + this.h8 - this.w8 / 5, this.w8 / 5, this.w8 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(new Rect(this.x8 + this.w8 - this.w8 / 5, this.y8 + this.h8 - this.w8 / 5, this.w8 / 5, this.w8 / 5), string.Empty, this.styleEstrellaGris);
            }
            else
            {
                if (PlayerPrefs.GetInt("m2p8Estrellas") == 3)
                {
                    GUI.Box(
                        new Rect(this.x8, this.y8 + this.h8 - this.w8 / 5, this.w8 / 5, this.w8 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x8 + (this.w8 / 2 - this.w8 / 10), this.y8 + this.h8 - this.w8 / 5, this.w8 / 5, this.w8 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x8 + this.w8 - this.w8 / 5, this.y8 + this.h8 - this.w8 / 5, this.w8 / 5, this.w8 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                }
                else
                {
                    GUI.Box(
                        new Rect(this.x8, this.y8 + this.h8 - this.w8 / 5, this.w8 / 5, this.w8 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(
                        new Rect(this.x8 + (this.w8 / 2 - this.w8 / 10), this.y8 + this.h8 - this.w8 / 5, this.w8 / 5, this.w8 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(new Rect(this.x8 + this.w8 - this.w8 / 5, this.y8 + this.h8 - this.w8 / 5, this.w8 / 5, this.w8 / 5), string.Empty, this.styleEstrellaGris);
                }
            }
        }

        // Level 8's text lines use the same offsets, based on the scaled styleTiempos size, as
        // every other column.
        GUI.Box(new Rect(this.x8, this.y8 + this.h8, this.w8, this.h8), "Best time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x8, this.y8 + this.h8 + this.styleTiempos.fontSize * 1, this.w8, this.h8), string.Empty + PlayerPrefs.GetFloat("m2p8MejorTiempo"), this.styleTiempo
        );
        GUI.Box(new Rect(this.x8, this.y8 + this.h8 + this.styleTiempos.fontSize * 2, this.w8, this.h8), "Last time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x8, this.y8 + this.h8 + this.styleTiempos.fontSize * 3, this.w8, this.h8), string.Empty + PlayerPrefs.GetFloat("m2p8Tiempo"), this.styleTiempo
        );
        // Level 9 unlocks only after level 8 is stored as "Pasado".
        if (PlayerPrefs.GetString("m2p8") == "Pasado")
        {
            // Level 9 is in the fourth column of the second row, below level 4. Its unlock needs
            // level 8 stored as "Pasado".
            if (GUI.Button(new Rect(this.x9, this.y9, this.w9, this.h9), string.Empty, this.styleNumero9))
            {
                this.sonidoClick.Play();
                Application.LoadLevel("m2p9");
                PlayerPrefs.SetInt("PrimeraVez", 1);
                PlayerPrefs.Save();
            }
        }
        else
        {
            // Locked level 9 uses styleCandado, so the numbered style for level 9 appears only
            // after level 8 is passed.
            GUI.Button(new Rect(this.x9, this.y9, this.w9, this.h9), string.Empty, this.styleCandado);
        }

        // A count above 3 for level 9, if one were stored, would fall to the all-grey branch like
        // 0 does.
        if (PlayerPrefs.GetInt("m2p9Estrellas") == 1)
        {
            GUI.Box(
                new Rect(this.x9, this.y9 + this.h9 - this.w9 / 5, this.w9 / 5, this.w9 / 5), string.Empty, this.styleEstrellaAmarilla
            );
            GUI.Box(
                new Rect(this.x9 + (this.w9 / 2 - this.w9 / 10), this.y9 + this.h9 - this.w9 / 5, this.w9 / 5, this.w9 / 5), string.Empty, this.styleEstrellaGris
            );
            GUI.Box(new Rect(this.x9 + this.w9 - this.w9 / 5, this.y9 + this.h9 - this.w9 / 5, this.w9 / 5, this.w9 / 5), string.Empty, this.styleEstrellaGris);
        }
        else
        {
            if (PlayerPrefs.GetInt("m2p9Estrellas") == 2)
            {
                GUI.Box(
                    new Rect(this.x9, this.y9 + this.h9 - this.w9 / 5, this.w9 / 5, this.w9 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(
                    new Rect(this.x9 + (this.w9 / 2 - this.w9 / 10), this.y9 + this.h9 - this.w9 / 5, this.w9 / 5, this.w9 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(new Rect(this.x9 + this.w9 - this.w9 / 5, this.y9 + this.h9 - this.w9 / 5, this.w9 / 5, this.w9 / 5), string.Empty, this.styleEstrellaGris);
            }
            else
            {
                if (PlayerPrefs.GetInt("m2p9Estrellas") == 3)
                {
                    GUI.Box(
                        new Rect(this.x9, this.y9 + this.h9 - this.w9 / 5, this.w9 / 5, this.w9 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x9 + (this.w9 / 2 - this.w9 / 10), this.y9 + this.h9 - this.w9 / 5, this.w9 / 5, this.w9 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x9 + this.w9 - this.w9 / 5, this.y9 + this.h9 - this.w9 / 5, this.w9 / 5, this.w9 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                }
                else
                {
                    GUI.Box(
                        new Rect(this.x9, this.y9 + this.h9 - this.w9 / 5, this.w9 / 5, this.w9 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(
                        new Rect(this.x9 + (this.w9 / 2 - this.w9 / 10), this.y9 + this.h9 - this.w9 / 5, this.w9 / 5, this.w9 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(new Rect(this.x9 + this.w9 - this.w9 / 5, this.y9 + this.h9 - this.w9 / 5, this.w9 / 5, this.w9 / 5), string.Empty, this.styleEstrellaGris);
                }
            }
        }

        // Level 9's labels stack below its button exactly as level 4's do above it, 240 pixels
        // higher on a 720-pixel screen.
        GUI.Box(new Rect(this.x9, this.y9 + this.h9, this.w9, this.h9), "Best time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x9, this.y9 + this.h9 + this.styleTiempos.fontSize * 1, this.w9, this.h9), string.Empty + PlayerPrefs.GetFloat("m2p9MejorTiempo"), this.styleTiempo
        );
        GUI.Box(new Rect(this.x9, this.y9 + this.h9 + this.styleTiempos.fontSize * 2, this.w9, this.h9), "Last time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x9, this.y9 + this.h9 + this.styleTiempos.fontSize * 3, this.w9, this.h9), string.Empty + PlayerPrefs.GetFloat("m2p9Tiempo"), this.styleTiempo
        );
        // Level 10 unlocks only after level 9 is stored as "Pasado". Passing level 10 itself
        // matters only to the world achievement checked in Update.
        if (PlayerPrefs.GetString("m2p9") == "Pasado")
        {
            // Level 10's button is the last control in the lock chain. No button on this screen
            // depends on m2p10, but Update reads it.
            if (GUI.Button(new Rect(this.x10, this.y10, this.w10, this.h10), string.Empty, this.styleNumero10))
            {
                this.sonidoClick.Play();
                // m2p10 is both the scene requested here and the key Update checks as part of the
                // all-ten test.
                Application.LoadLevel("m2p10");
                PlayerPrefs.SetInt("PrimeraVez", 1);
                PlayerPrefs.Save();
            }
        }
        else
        {
            // While level 9 is not stored as "Pasado", level 10 shows the padlock and its click is
            // ignored.
            GUI.Button(new Rect(this.x10, this.y10, this.w10, this.h10), string.Empty, this.styleCandado);
        }

        // Level 10's stars are read from m2p10Estrellas, the last star key both here and in
        // Update.
        if (PlayerPrefs.GetInt("m2p10Estrellas") == 1)
        {
            GUI.Box(
                new Rect(this.x10, this.y10 + this.h10 - this.w10 / 5, this.w10 / 5, this.w10 / 5), string.Empty, this.styleEstrellaAmarilla
            );
            GUI.Box(
                new Rect(this.x10 + (this.w10 / 2 - this.w10 / 10), this.y10 + this.h10 - this.w10 / 5, this.w10 / 5, this.w10 / 5), string.Empty, this.styleEstrellaGris
            );
            GUI.Box(new Rect(this.x10 + this.w10 - this.w10 / 5, this.y10 + this.h10 - this.w10 / 5, this.w10 / 5, this.w10 / 5), string.Empty, this.styleEstrellaGris);
        }
        else
        {
            if (PlayerPrefs.GetInt("m2p10Estrellas") == 2)
            {
                GUI.Box(
                    new Rect(this.x10, this.y10 + this.h10 - this.w10 / 5, this.w10 / 5, this.w10 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(
                    new Rect(this.x10 + (this.w10 / 2 - this.w10 / 10), this.y10 + this.h10 - this.w10 / 5, this.w10 / 5, this.w10 / 5), string.Empty, this.styleEstrellaAmarilla
                );
                GUI.Box(new Rect(this.x10 + this.w10 - this.w10 / 5, this.y10 + this.h10 - this.w10 / 5, this.w10 / 5, this.w10 / 5), string.Empty, this.styleEstrellaGris);
            }
            else
            {
                if (PlayerPrefs.GetInt("m2p10Estrellas") == 3)
                {
                    GUI.Box(
                        new Rect(this.x10, this.y10 + this.h10 - this.w10 / 5, this.w10 / 5, this.w10 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x10 + (this.w10 / 2 - this.w10 / 10), this.y10 + this.h10 - this.w10 / 5, this.w10 / 5, this.w10 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                    GUI.Box(
                        new Rect(this.x10 + this.w10 - this.w10 / 5, this.y10 + this.h10 - this.w10 / 5, this.w10 / 5, this.w10 / 5), string.Empty, this.styleEstrellaAmarilla
                    );
                }
                else
                {
                    GUI.Box(
                        new Rect(this.x10, this.y10 + this.h10 - this.w10 / 5, this.w10 / 5, this.w10 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(
                        new Rect(this.x10 + (this.w10 / 2 - this.w10 / 10), this.y10 + this.h10 - this.w10 / 5, this.w10 / 5, this.w10 / 5), string.Empty, this.styleEstrellaGris
                    );
                    GUI.Box(new Rect(this.x10 + this.w10 - this.w10 / 5, this.y10 + this.h10 - this.w10 / 5, this.w10 / 5, this.w10 / 5), string.Empty, this.styleEstrellaGris);
                }
            }
        }

        // The last group of labels sits at the bottom right of the grid. It starts at y = 608 on a
        // 1280x720 screen, under the button at x = 1044.
        GUI.Box(new Rect(this.x10, this.y10 + this.h10, this.w10, this.h10), "Best time:", this.styleTiempos);
        // Level 10's times use the keys m2p10MejorTiempo and m2p10Tiempo. Missing keys show 0, as
        // they do for every other level.
        GUI.Box(
            new Rect(this.x10, this.y10 + this.h10 + this.styleTiempos.fontSize * 1, this.w10, this.h10), string.Empty + PlayerPrefs.GetFloat("m2p10MejorTiempo"), this.styleTiempo
        );
        // The label and value boxes are each as tall as the button. The value in the last box
        // starts three scaled font sizes below the "Best time:" label.
        GUI.Box(new Rect(this.x10, this.y10 + this.h10 + this.styleTiempos.fontSize * 2, this.w10, this.h10), "Last time:", this.styleTiempos);
        GUI.Box(
            new Rect(this.x10, this.y10 + this.h10 + this.styleTiempos.fontSize * 3, this.w10, this.h10), string.Empty + PlayerPrefs.GetFloat("m2p10Tiempo"), this.styleTiempo
        );
    }
}
