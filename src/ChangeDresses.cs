/*
 * Drives an outfit-changing screen for a character. Six clothing slots each hold alternative
 * GameObjects, and each slot shows one of them. A shared row of NGUI buttons is relabelled and
 * rerouted whenever a slot is cycled. Each Change method advances its slot's counter with
 * wrap-around, shows the matching object, slides RightPanel into view and points every button's
 * UIButtonMessage at that slot's texture callback. The callbacks read the pressed button's name as
 * a 1-based number and texture the object the counter last selected, so a slot must be cycled
 * before its texture buttons act on it. The saved GirlNumber preference switches between
 * per-character rules.
 */
using UnityEngine;

/// <summary>
/// The one-argument methods are the ones this class writes into UIButtonMessage.functionName by
/// string, so renaming any of them breaks the buttons that route to it.
/// </summary>
public class ChangeDresses : MonoBehaviour
{

    /// <summary>
    /// Alternative objects per slot. Start and the Change methods hide every entry of a slot before
    /// showing one, so a slot normally shows a single entry. The exception is the girl-2 lower rule
    /// in Start and ChangeLower.
    /// </summary>
    public GameObject[] GirlUpper;
    public GameObject[] GirlLower;
    public GameObject[] GirlShoes;
    public GameObject[] GirlHair;
    public GameObject[] Girlhat;
    public GameObject[] GirlShades;

    /// <summary>
    /// Hair textures per style: the letter follows the hair index (A for GirlHair[0] through E for
    /// GirlHair[4]), and a button named n uses entry n-1.
    /// </summary>
    public Texture[] HairTextureA;
    public Texture[] HairTextureB;
    public Texture[] HairTextureC;
    public Texture[] HairTextureD;
    public Texture[] HairTextureE;

    /// <summary>
    /// Hat textures for hat indices 0 to 3, with the same 1-based button lookup as the hair
    /// textures.
    /// </summary>
    public Texture[] HatTextureA;
    public Texture[] HatTextureB;
    public Texture[] HatTextureC;
    public Texture[] HatTextureD;

    /// <summary>
    /// Top textures per top index A to E. For girl 3, ChangeUpper also cycles TopTextureA directly
    /// on the single top object.
    /// </summary>
    public Texture[] TopTextureA;
    public Texture[] TopTextureB;
    public Texture[] TopTextureC;
    public Texture[] TopTextureD;
    public Texture[] TopTextureE;

    /// <summary>
    /// Shade textures for shade indices 0 to 4, read by ChangeShadesTexture.
    /// </summary>
    public Texture[] ShadeTextureA;
    public Texture[] ShadeTextureB;
    public Texture[] ShadeTextureC;
    public Texture[] ShadeTextureD;
    public Texture[] ShadeTextureE;

    /// <summary>
    /// Lower textures for lower indices 0 to 4, read by ChangeLowerTexture.
    /// </summary>
    public Texture[] LowerTextureA;
    public Texture[] LowerTextureB;
    public Texture[] LowerTextureC;
    public Texture[] LowerTextureD;
    public Texture[] LowerTextureE;

    /// <summary>
    /// Shoe textures for shoe indices 0 to 4; ChangeSleeperTexture applies them to every direct
    /// child of the chosen shoe object.
    /// </summary>
    public Texture[] ShoesTextureA;
    public Texture[] ShoesTextureB;
    public Texture[] ShoesTextureC;
    public Texture[] ShoesTextureD;
    public Texture[] ShoesTextureE;

    /// <summary>
    /// Objects hidden while shoe style 3 or 4 is selected and shown for every other style;
    /// ChangeShoes switches them.
    /// </summary>
    public GameObject[] Girlheal;

    /// <summary>
    /// The button sprites every slot reuses. Each sprite's parent carries the UIButtonMessage whose
    /// functionName is rewritten. Every name array below must be at least this long, because it is
    /// indexed by button position.
    /// </summary>
    public UISprite[] ButtonSprites;
 
    /// <summary>
    /// Sprite names per hair style, using the same letter-to-index rule as the textures. For girl
    /// 2, ChangeHair uses only arrays B and C.
    /// </summary>
    public string[] HairButtonNameA;
    public string[] HairButtonNameB;
    public string[] HairButtonNameC;
    public string[] HairButtonNameD;
    public string[] HairButtonNameE;

    /// <summary>
    /// Hat button names for hat indices 0 and 1, used only for girl 2.
    /// </summary>
    public string[] HatButtonNameA;
    public string[] HatButtonNameB;

    /// <summary>
    /// Labels for the animation buttons; ChangeAnim assigns them by button position.
    /// </summary>
    public string[] AnimationButtonName;

    public string[] ShadesButtonNameA;
    public string[] ShadesButtonNameB;
    public string[] ShadesButtonNameC;
    public string[] ShadesButtonNameD;
    public string[] ShadesButtonNameE;

    public string[] ShoesButtonNameA;
    public string[] ShoesButtonNameB;
    public string[] ShoesButtonNameC;
    public string[] ShoesButtonNameD;
    public string[] ShoesButtonNameE;

    public string[] TopButtonNameA;
    public string[] TopButtonNameB;
    public string[] TopButtonNameC;
    public string[] TopButtonNameD;
    public string[] TopButtonNameE;

    public string[] LowerButtonNameA;
    public string[] LowerButtonNameB;
    public string[] LowerButtonNameC;
    public string[] LowerButtonNameD;
    public string[] LowerButtonNameE;

    /// <summary>
    /// Panel holding the buttons. Every Change method first puts it at x 150, and most then slide
    /// it to x 26.7.
    /// </summary>
    public GameObject RightPanel;



    /// <summary>
    /// Index of the item shown in each slot. The texture callbacks read these, so a press always
    /// acts on the last chosen item. They start at 0, matching the defaults Start turns on for most
    /// characters.
    /// </summary>
    int HairCount = 0;
    int HairTexCount = 0;
    int HatCount = 0;

    int ShadesCount = 0;
    int UpperCount = 0;
    int LowerCount = 0;
    int ShoesCount = 0;

    /// <summary>
    /// Hides every entry of all six slots, then turns on defaults; the hiding must come first so
    /// only the defaults remain. GetInt returns 0 when the GirlNumber key is absent, so an unset
    /// preference follows the non-2 branches.
    /// </summary>
    void Start()
    {

        foreach (GameObject g in GirlUpper)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in GirlLower)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in GirlShoes)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in GirlHair)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in Girlhat)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in GirlShades)
        {
            g.SetActive(false);
        }

        if (GirlLower.Length > 0)
            GirlLower[0].SetActive(true);

        // For girl 2 the default shows GirlLower[2] beside GirlLower[0] and shows no hair. This
        // needs at least three lower entries.
        if (PlayerPrefs.GetInt("GirlNumber") == 2)
            GirlLower[2].SetActive(true);
        else if (GirlHair.Length > 0)
            GirlHair[0].SetActive(true);

        if (GirlUpper.Length > 0)
            GirlUpper[0].SetActive(true);

        if (GirlShoes.Length > 0)
            GirlShoes[0].SetActive(true);

        // Girl 2 starts with hat 1 while HatCount stays 0. Her first ChangeHat call therefore
        // computes 0+1=1 and shows hat 1 again.
        if (Girlhat.Length > 0)
        {
            if (PlayerPrefs.GetInt("GirlNumber") == 2)
                Girlhat[1].SetActive(true);
            else
                Girlhat[0].SetActive(true);
        }



    }


    /// <summary>
    /// Cycles to the next hair object and loads that style's texture names into the buttons.
    /// </summary>
    public void ChangeHair()
    {
        // Hair and hats are kept exclusive: this hides every hat, and ChangeHat hides every hair
        // object.
        foreach (GameObject g in Girlhat)
        {
            g.SetActive(false);
        }

        // A zero-length tween places the panel at x 150 at once. The second call then moves it to
        // x 26.7 over 0.7 seconds, so the buttons slide in carrying the labels set below.
        TweenPosition.Begin(RightPanel, 0f, new Vector3(150f, 0f, 0f));
        TweenPosition.Begin(RightPanel, 0.7f, new Vector3(26.7f, 0f, 0f));

        // Wraps past the end: with five hair objects, repeated calls give 1, 2, 3, 4, 0. Start
        // shows hair 0, so the first call moves to 1.
        HairCount++;

        if (HairCount >= GirlHair.Length)
        {
            HairCount = 0;
        }

        foreach (GameObject g in GirlHair)
        {
            g.SetActive(false);
        }

        GirlHair[HairCount].SetActive(true);

        // Girls 0, 1 and 3 map hair index n to name arrays A to E. An index above 4 leaves the
        // buttons as they were.
        if (PlayerPrefs.GetInt("GirlNumber") == 0 || PlayerPrefs.GetInt("GirlNumber") == 1 || PlayerPrefs.GetInt("GirlNumber") == 3)
        {

            if (HairCount == 0)
            {
                // Each button takes the name at its own position. Its parent's UIButtonMessage is
                // pointed at ChangeHairTexture, so a press sends the button object there.
                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = HairButtonNameA[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeHairTexture";
                }

            }
            else if (HairCount == 1)
            {

                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = HairButtonNameB[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeHairTexture";
                }

            }
            else if (HairCount == 2)
            {
                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = HairButtonNameC[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeHairTexture";
                }

            }
            else if (HairCount == 3)
            {

                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = HairButtonNameD[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeHairTexture";
                }

            }
            else if (HairCount == 4)
            {

                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = HairButtonNameE[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeHairTexture";
                }
            }
        }
        else if (PlayerPrefs.GetInt("GirlNumber") == 2)
        {

            // Girl 2 uses name array B at index 0 and C at index 1; other indices leave the
            // buttons unchanged. A GirlNumber outside 0 to 3 skips relabelling altogether.
            if (HairCount == 1)
            {
                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = HairButtonNameC[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeHairTexture";
                }

            }
            else if (HairCount == 0)
                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = HairButtonNameB[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeHairTexture";
                }

        }


    }

    /// <summary>
    /// Receives the pressed button's object through UIButtonMessage. Its name must parse as an
    /// integer, since int.Parse throws otherwise, and is read as 1-based: a button named 3 applies
    /// entry 2 of the current style's array.
    /// </summary>
    public void ChangeHairTexture(GameObject button)
    {
        int ind = int.Parse(button.name);

        // The texture array is picked by HairCount alone, and indices above 4 do nothing.
        // Assigning through renderer.material gives that renderer its own material instance, so
        // other objects sharing the material keep their texture.
        if (HairCount == 0)
        {
            GirlHair[HairCount].transform.renderer.material.mainTexture = HairTextureA[ind - 1];
        }
        else if (HairCount == 1)
        {
            GirlHair[HairCount].transform.renderer.material.mainTexture = HairTextureB[ind - 1];
        }
        else if (HairCount == 2)
        {
            GirlHair[HairCount].transform.renderer.material.mainTexture = HairTextureC[ind - 1];
        }
        else if (HairCount == 3)
        {
            GirlHair[HairCount].transform.renderer.material.mainTexture = HairTextureD[ind - 1];
        }
        else if (HairCount == 4)
        {
            GirlHair[HairCount].transform.renderer.material.mainTexture = HairTextureE[ind - 1];
        }
    }


    /// <summary>
    /// Hides all hair, then cycles hats with the same increment, wrap and show steps that
    /// ChangeHair uses for hair.
    /// </summary>
    public void ChangeHat()
    {

        foreach (GameObject g in GirlHair)
        {
            g.SetActive(false);
        }

        TweenPosition.Begin(RightPanel, 0f, new Vector3(150f, 0f, 0f));
        TweenPosition.Begin(RightPanel, 0.7f, new Vector3(26.7f, 0f, 0f));

        HatCount++;

        if (HatCount >= Girlhat.Length)
        {
            HatCount = 0;
        }

        foreach (GameObject g in Girlhat)
        {
            g.SetActive(false);
        }

        Girlhat[HatCount].SetActive(true);
        // Only girl 2 gets hat buttons, using name arrays A and B for indices 0 and 1. For other
        // characters the panel still slides in, but the buttons keep whatever labels and callback
        // they had before.
        if (PlayerPrefs.GetInt("GirlNumber") == 2)
        {

            if (HatCount == 0)
            {
                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = HatButtonNameA[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeHatTexture";
                }

            }
            else if (HatCount == 1)
            {

                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = HatButtonNameB[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeHatTexture";
                }

            }
        }


    }

    /// <summary>
    /// Same 1-based lookup as ChangeHairTexture, with four hat texture arrays for indices 0 to 3;
    /// higher indices do nothing.
    /// </summary>
    public void ChangeHatTexture(GameObject button)
    {
        int ind = int.Parse(button.name);

        if (HatCount == 0)
        {
            Girlhat[HatCount].transform.renderer.material.mainTexture = HatTextureA[ind - 1];
        }
        else if (HatCount == 1)
        {
            Girlhat[HatCount].transform.renderer.material.mainTexture = HatTextureB[ind - 1];
        }
        else if (HatCount == 2)
        {
            Girlhat[HatCount].transform.renderer.material.mainTexture = HatTextureC[ind - 1];
        }
        else if (HatCount == 3)
        {
            Girlhat[HatCount].transform.renderer.material.mainTexture = HatTextureD[ind - 1];
        }
    }



    /// <summary>
    /// Routes every button to ChangeAnimation. Unlike the slot methods, no counter changes and
    /// nothing is shown or hidden.
    /// </summary>
    public void ChangeAnim()
    {
        TweenPosition.Begin(RightPanel, 0f, new Vector3(150f, 0f, 0f));


        for (int i = 0; i < ButtonSprites.Length; i++)
        {
            ButtonSprites[i].spriteName = AnimationButtonName[i];
            ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeAnimation";
        }
        // The slide-in starts after relabelling, so the panel comes back with the animation
        // labels.
        TweenPosition.Begin(RightPanel, 0.7f, new Vector3(26.7f, 0f, 0f));

    }

    /// <summary>
    /// Maps a button named 1 to 4 to walk, run, dance and idle clips on this object's legacy
    /// Animation component; other numbers do nothing. Girl 3 uses a different set of clip names
    /// from the other characters.
    /// </summary>
    public void ChangeAnimation(GameObject button)
    {
        int animNumber = int.Parse(button.name);
        if (PlayerPrefs.GetInt("GirlNumber") == 3)
        {
            if (animNumber == 1)
                animation.Play("walk1");
            else if (animNumber == 2)
                animation.Play("run1");
            else if (animNumber == 3)
                animation.Play("dance1");
            else if (animNumber == 4)
                animation.Play("idle1");
        }
        else
        {
            if (animNumber == 1)
                animation.Play("Walk");
            else if (animNumber == 2)
                animation.Play("Run");
            else if (animNumber == 3)
                animation.Play("Dance");
            else if (animNumber == 4)
                animation.Play("Idle");
        }
    }

    /// <summary>
    /// Cycles the shades. Unlike hair and hat, this does not hide any other slot.
    /// </summary>
    public void ChangeShades()
    {
        TweenPosition.Begin(RightPanel, 0f, new Vector3(150f, 0f, 0f));
        // Logs the counter before it advances.
        Debug.Log("shades count = " + ShadesCount);

        ShadesCount++;

        if (ShadesCount >= GirlShades.Length)
        {
            ShadesCount = 0;
        }

        foreach (GameObject g in GirlShades)
        {
            g.SetActive(false);
        }

        GirlShades[ShadesCount].SetActive(true);
        // For girl 3 the new shades are shown, but the panel is left at x 150 and the buttons keep
        // their previous labels and callback.
        if (PlayerPrefs.GetInt("GirlNumber") == 3)
        {
        }
        else
        {
            TweenPosition.Begin(RightPanel, 0.7f, new Vector3(26.7f, 0f, 0f));

            // Shade indices 0 to 4 select name arrays A to E; the buttons are routed to
            // ChangeShadesTexture.
            if (ShadesCount == 0)
            {
                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = ShadesButtonNameA[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeShadesTexture";
                }

            }
            else if (ShadesCount == 1)
            {

                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = ShadesButtonNameB[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeShadesTexture";
                }

            }
            else if (ShadesCount == 2)
            {
                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = ShadesButtonNameC[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeShadesTexture";
                }

            }
            else if (ShadesCount == 3)
            {

                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = ShadesButtonNameD[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeShadesTexture";
                }
            }
            else if (ShadesCount == 4)
            {
                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = ShadesButtonNameE[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeShadesTexture";
                }
            }
        }
    }

    /// <summary>
    /// Applies ShadeTexture A to E according to ShadesCount, using the 1-based button number as in
    /// the other texture callbacks.
    /// </summary>
    public void ChangeShadesTexture(GameObject button)
    {
        int ind = int.Parse(button.name);

        if (ShadesCount == 0)
        {
            GirlShades[ShadesCount].transform.renderer.material.mainTexture = ShadeTextureA[ind - 1];
        }
        else if (ShadesCount == 1)
        {
            GirlShades[ShadesCount].transform.renderer.material.mainTexture = ShadeTextureB[ind - 1];
        }
        else if (ShadesCount == 2)
        {
            GirlShades[ShadesCount].transform.renderer.material.mainTexture = ShadeTextureC[ind - 1];
        }
        else if (ShadesCount == 3)
        {
            GirlShades[ShadesCount].transform.renderer.material.mainTexture = ShadeTextureD[ind - 1];
        }
        else if (ShadesCount == 4)
        {
            GirlShades[ShadesCount].transform.renderer.material.mainTexture = ShadeTextureE[ind - 1];
        }
    }



    /// <summary>
    /// Girl 3 has a single top object whose texture cycles. Other characters cycle top objects and
    /// get texture buttons.
    /// </summary>
    public void ChangeUpper()
    {
        TweenPosition.Begin(RightPanel, 0f, new Vector3(150f, 0f, 0f));

        UpperCount++;
        if (PlayerPrefs.GetInt("GirlNumber") == 3)
        {
            // Wraps against the texture count rather than the object count: with three textures,
            // calls give 1, 2, 0. For girl 3, UpperCount therefore indexes textures, and the panel
            // is left at x 150.
            if (UpperCount >= TopTextureA.Length)
            {
                UpperCount = 0;
            }
            // Always textures GirlUpper[0], the object Start showed.
            GirlUpper[0].transform.renderer.material.mainTexture = TopTextureA[UpperCount];

        }
        else
        {
            TweenPosition.Begin(RightPanel, 0.7f, new Vector3(26.7f, 0f, 0f));
            // Here UpperCount wraps against the object count, as in the other slots.
            if (UpperCount >= GirlUpper.Length)
            {
                UpperCount = 0;
            }

            foreach (GameObject g in GirlUpper)
            {
                g.SetActive(false);
            }

            GirlUpper[UpperCount].SetActive(true);
            // Top indices 0 to 4 select name arrays A to E, and the buttons are routed to
            // ChangeUpperTexture.
            if (UpperCount == 0)
            {
                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = TopButtonNameA[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeUpperTexture";
                }

            }
            else if (UpperCount == 1)
            {

                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = TopButtonNameB[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeUpperTexture";
                }

            }
            else if (UpperCount == 2)
            {
                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = TopButtonNameC[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeUpperTexture";
                }


            }
            else if (UpperCount == 3)
            {

                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = TopButtonNameD[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeUpperTexture";
                }
            }
            else if (UpperCount == 4)
            {
                for (int i = 0; i < ButtonSprites.Length; i++)
                {
                    ButtonSprites[i].spriteName = TopButtonNameE[i];
                    ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeUpperTexture";
                }
            }
        }
    }


    /// <summary>
    /// Same 1-based lookup as the other callbacks. UpperCount selects both the object and the
    /// texture array, A to E.
    /// </summary>
    public void ChangeUpperTexture(GameObject button)
    {
        int ind = int.Parse(button.name);

        if (UpperCount == 0)
        {
            GirlUpper[UpperCount].transform.renderer.material.mainTexture = TopTextureA[ind - 1];
        }
        else if (UpperCount == 1)
        {
            GirlUpper[UpperCount].transform.renderer.material.mainTexture = TopTextureB[ind - 1];
        }
        else if (UpperCount == 2)
        {
            GirlUpper[UpperCount].transform.renderer.material.mainTexture = TopTextureC[ind - 1];
        }
        else if (UpperCount == 3)
        {
            GirlUpper[UpperCount].transform.renderer.material.mainTexture = TopTextureD[ind - 1];
        }
        else if (UpperCount == 4)
        {
            GirlUpper[UpperCount].transform.renderer.material.mainTexture = TopTextureE[ind - 1];
        }
    }


    /// <summary>
    /// Cycles lower objects. Every character gets lower texture buttons here.
    /// </summary>
    public void ChangeLower()
    {
        TweenPosition.Begin(RightPanel, 0f, new Vector3(150f, 0f, 0f));
        TweenPosition.Begin(RightPanel, 0.7f, new Vector3(26.7f, 0f, 0f));
        LowerCount++;

        if (LowerCount >= GirlLower.Length)
        {
            LowerCount = 0;
        }

        foreach (GameObject g in GirlLower)
        {
            g.SetActive(false);
        }

        // For girl 2, GirlLower[2] stays on beside the chosen item except at index 1. Traced:
        // index 0 shows items 0 and 2, index 1 shows only 1, and index 2 shows only 2. The hide
        // loop above runs first, so this rule starts from all hidden.
        if (PlayerPrefs.GetInt("GirlNumber") == 2)
        {
            if (LowerCount == 1)
            {
                GirlLower[2].SetActive(false);
            }
            else
                GirlLower[2].SetActive(true);
        }

        GirlLower[LowerCount].SetActive(true);

        // Button sets follow the index for every character, from A at 0 through E at 4.
        if (LowerCount == 0)
        {
            for (int i = 0; i < ButtonSprites.Length; i++)
            {
                ButtonSprites[i].spriteName = LowerButtonNameA[i];
                ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeLowerTexture";
            }

        }
        else if (LowerCount == 1)
        {
            for (int i = 0; i < ButtonSprites.Length; i++)
            {
                ButtonSprites[i].spriteName = LowerButtonNameB[i];
                ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeLowerTexture";
            }
        }
        else if (LowerCount == 2)
        {
            for (int i = 0; i < ButtonSprites.Length; i++)
            {
                ButtonSprites[i].spriteName = LowerButtonNameC[i];
                ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeLowerTexture";
            }

        }
        else if (LowerCount == 3)
        {
            for (int i = 0; i < ButtonSprites.Length; i++)
            {
                ButtonSprites[i].spriteName = LowerButtonNameD[i];
                ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeLowerTexture";
            }
        }
        else if (LowerCount == 4)
        {

            for (int i = 0; i < ButtonSprites.Length; i++)
            {
                ButtonSprites[i].spriteName = LowerButtonNameE[i];
                ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeLowerTexture";
            }
        }
    }

    /// <summary>
    /// Textures only GirlLower[LowerCount]. The extra GirlLower[2] kept on for girl 2 is textured
    /// only when it is the selected index.
    /// </summary>
    public void ChangeLowerTexture(GameObject button)
    {
        int ind = int.Parse(button.name);

        if (LowerCount == 0)
        {
            GirlLower[LowerCount].transform.renderer.material.mainTexture = LowerTextureA[ind - 1];
        }
        else if (LowerCount == 1)
        {
            GirlLower[LowerCount].transform.renderer.material.mainTexture = LowerTextureB[ind - 1];
        }
        else if (LowerCount == 2)
        {
            GirlLower[LowerCount].transform.renderer.material.mainTexture = LowerTextureC[ind - 1];
        }
        else if (LowerCount == 3)
        {
            GirlLower[LowerCount].transform.renderer.material.mainTexture = LowerTextureD[ind - 1];
        }
        else if (LowerCount == 4)
        {
            GirlLower[LowerCount].transform.renderer.material.mainTexture = LowerTextureE[ind - 1];
        }
    }





    /// <summary>
    /// Cycles shoe objects, switches the Girlheal objects to suit the style and routes the buttons
    /// to ChangeSleeperTexture.
    /// </summary>
    public void ChangeShoes()
    {

        TweenPosition.Begin(RightPanel, 0f, new Vector3(150f, 0f, 0f));
        TweenPosition.Begin(RightPanel, 0.7f, new Vector3(26.7f, 0f, 0f));

        ShoesCount++;
        // Logs after the increment but before the wrap, so it can print the array length. With
        // five shoes, the fifth call logs 5 and then wraps to 0.
        Debug.Log("ShoesCount= " + ShoesCount);
        if (ShoesCount >= GirlShoes.Length)
        {
            ShoesCount = 0;
        }

        // && binds tighter than ||, so this reads as count 3, or count 4 with a non-empty array.
        // An empty array makes either loop do nothing, so in effect styles 3 and 4 hide every
        // Girlheal object and all other styles show them.
        if (ShoesCount == 3 || ShoesCount == 4 && Girlheal.Length > 0)
        {
            foreach (GameObject g in Girlheal)
            {
                g.SetActive(false);
            }
        }
        else if (Girlheal.Length > 0)
        {
            foreach (GameObject g in Girlheal)
            {
                g.SetActive(true);
            }

        }

        foreach (GameObject g in GirlShoes)
        {
            g.SetActive(false);
        }

        // Shoe indices 0 to 4 select name arrays A to E below.
        GirlShoes[ShoesCount].SetActive(true);
        if (ShoesCount == 0)
        {
            for (int i = 0; i < ButtonSprites.Length; i++)
            {
                ButtonSprites[i].spriteName = ShoesButtonNameA[i];
                ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeSleeperTexture";
            }

        }
        else if (ShoesCount == 1)
        {
            for (int i = 0; i < ButtonSprites.Length; i++)
            {
                ButtonSprites[i].spriteName = ShoesButtonNameB[i];
                ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeSleeperTexture";
            }

        }
        else if (ShoesCount == 2)
        {
            for (int i = 0; i < ButtonSprites.Length; i++)
            {
                ButtonSprites[i].spriteName = ShoesButtonNameC[i];
                ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeSleeperTexture";
            }

        }
        else if (ShoesCount == 3)
        {
            for (int i = 0; i < ButtonSprites.Length; i++)
            {
                ButtonSprites[i].spriteName = ShoesButtonNameD[i];
                ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeSleeperTexture";
            }

        }
        else if (ShoesCount == 4)
        {

            for (int i = 0; i < ButtonSprites.Length; i++)
            {
                ButtonSprites[i].spriteName = ShoesButtonNameE[i];
                ButtonSprites[i].transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName = "ChangeSleeperTexture";
            }
        }

    }

    /// <summary>
    /// GetComponentInChildren&lt;Transform&gt; returns the object's own Transform first, and
    /// enumerating a Transform yields its direct children. Each direct child of the selected shoe
    /// object therefore gets the texture and needs a Renderer. The object itself and deeper
    /// descendants are left unchanged.
    /// </summary>
    public void ChangeSleeperTexture(GameObject button)
    {
        int ind = int.Parse(button.name);

        if (ShoesCount == 0)
        {
            foreach (Transform child in GirlShoes[ShoesCount].GetComponentInChildren<Transform>())
            {
                child.renderer.material.mainTexture = ShoesTextureA[ind - 1];
            }

        }
        else if (ShoesCount == 1)
        {
            foreach (Transform child in GirlShoes[ShoesCount].GetComponentInChildren<Transform>())
            {
                child.renderer.material.mainTexture = ShoesTextureB[ind - 1];
            }

        }
        else if (ShoesCount == 2)
        {
            foreach (Transform child in GirlShoes[ShoesCount].GetComponentInChildren<Transform>())
            {
                child.renderer.material.mainTexture = ShoesTextureC[ind - 1];
            }
        }
        else if (ShoesCount == 3)
        {
            foreach (Transform child in GirlShoes[ShoesCount].GetComponentInChildren<Transform>())
            {
                child.renderer.material.mainTexture = ShoesTextureD[ind - 1];
            }
        }
        else if (ShoesCount == 4)
        {
            foreach (Transform child in GirlShoes[ShoesCount].GetComponentInChildren<Transform>())
            {
                child.renderer.material.mainTexture = ShoesTextureE[ind - 1];
            }
        }


    }




}
