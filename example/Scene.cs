// Plays the engine's part: builds the menu scene (level 0) or the dress-up scene (level 1) in code
// with the real scripts and the stand-ins, calls Start through SendMessage, clicks buttons by name
// and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Scene
{
    /// <summary>
    /// Every object made through Make, in creation order; Start, Click, Find and Describe walk only
    /// this list, so an object created directly with new GameObject is invisible to them.
    /// </summary>
    public readonly List<GameObject> Objects = new List<GameObject>();

    public static void Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: LEVEL [KEY=VALUE ...] [WORD ...]");
            return;
        }
        // int.Parse throws on a level that is not a whole number; any level other than 0 builds
        // the dress-up scene.
        Application.loadedLevel = int.Parse(args[0]);
        string[] words = args.Skip(1).ToArray();
        foreach (string pair in words.Where(w => w.Contains('=')))
        {
            // A pair such as GirlNumber=2 stores 2 under GirlNumber before Build, so Awake and
            // Start can read it; text after a second '=' is ignored.
            string[] keyValue = pair.Split('=');
            PlayerPrefs.SetInt(keyValue[0], int.Parse(keyValue[1]));
        }
        Scene scene = Build(Application.loadedLevel);
        scene.Start();
        Console.WriteLine(scene.Describe());
        foreach (string word in words.Where(w => !w.Contains('=')))
        {
            Console.WriteLine("> " + word);
            if (!scene.Click(word))
                Console.WriteLine("nothing receives " + word);
            Console.WriteLine(scene.Describe());
        }
    }

    public static Scene Build(int level)
    {
        Scene scene = new Scene();
        if (level == 0)
            scene.BuildMenu();
        else
            scene.BuildDressUp();
        // Made last in both scenes, so its Start runs after every other object's.
        GameObject sound = scene.Make("Sound");
        // Six audio sources share the Soundmanager's object, so a message sent to this object also
        // reaches AudioSource methods of that name.
        sound.AddComponent<Soundmanager>().Audios = Enumerable.Range(0, 6).Select(i => sound.AddComponent<AudioSource>()).ToArray();
        return scene;
    }

    void BuildMenu()
    {
        MenuGui menu = Make("Menu").AddComponent<MenuGui>();
        menu.lockIfPresent = Make("Lock");
        // The rating dialog is open, so the menu's buttons are hidden and their colliders off.
        menu.GUIButtons = new[] { Make("Play"), Make("Options") };
        foreach (GameObject button in menu.GUIButtons)
        {
            button.SetActive(false);
            // Collider starts disabled here, so Describe reports "collider off" until something
            // enables it.
            button.AddComponent<Collider>().enabled = false;
        }
        GameObject dialog = Make("RateDialog");
        RateMe rate = dialog.AddComponent<RateMe>();
        rate.menuGUI = menu;
        // A child of the dialog whose click sends OnRate to the dialog object, where RateMe
        // receives it.
        rate.RateButton = Button("Rate", dialog, "OnRate", dialog);
        rate.BTSprite = rate.RateButton.AddComponent<UISprite>();
        Button("Dismiss", dialog, "OnDismiss", dialog);
        Button("DismissReview", dialog, "OnDismissReview", dialog);
        // Stars are named 1 to 5; clicking "3" sends OnStarHover to the dialog with the third
        // star's object as the value.
        rate.StarSprites = Enumerable.Range(1, 5).Select(i => Button(i.ToString(), dialog, "OnStarHover", dialog).AddComponent<UISprite>()).ToArray();
    }

    /// <summary>
    /// Every array of the model is filled by its field name: five pieces a category (four hats, one
    /// heel), four textures and four button names, each named after its array and index.
    /// </summary>
    void BuildDressUp()
    {
        GameObject model = Make("Model");
        ChangeDresses dresses = model.AddComponent<ChangeDresses>();
        model.AddComponent<Animation>();
        foreach (FieldInfo field in typeof(ChangeDresses).GetFields())
        {
            if (field.FieldType == typeof(Texture[]))
                field.SetValue(dresses, Names(field.Name, 4).Select(n => new Texture(n)).ToArray());
            else if (field.FieldType == typeof(string[]))
                field.SetValue(dresses, Names(field.Name, 4).ToArray());
            else if (field.FieldType == typeof(GameObject[]))
                field.SetValue(dresses, Names(field.Name, field.Name == "Girlhat" ? 4 : field.Name == "Girlheal" ? 1 : 5).Select(n => Piece(n, model, field.Name == "GirlShoes")).ToArray());
        }
        dresses.RightPanel = Make("RightPanel");
        // Each swatch sprite sits on a child Swatch1..Swatch4 of a button named 1..4 in the right
        // panel; the button's function name is null, so a click reaches OnClick but sends nothing
        // until that name is set.
        dresses.ButtonSprites = Enumerable.Range(1, 4).Select(i => Make("Swatch" + i, Button(i.ToString(), model, null, dresses.RightPanel)).AddComponent<UISprite>()).ToArray();
        string[] categories = { "Hair", "Hat", "Anim", "Shades", "Top", "Lower", "Shoes" };
        string[] handlers = { "ChangeHair", "ChangeHat", "ChangeAnim", "ChangeShades", "ChangeUpper", "ChangeLower", "ChangeShoes" };
        for (int i = 0; i < categories.Length; i++)
            Button(categories[i], model, handlers[i], null);
    }

    static IEnumerable<string> Names(string array, int count)
    {
        return Enumerable.Range(0, count).Select(i => array + "[" + i + "]");
    }

    GameObject Piece(string name, GameObject model, bool renderersOnChildren)
    {
        GameObject piece = Make(name, model);
        if (!renderersOnChildren)
            piece.AddComponent<Renderer>();
        else
            foreach (string side in new[] { ".left", ".right" })
                Make(name + side, piece).AddComponent<Renderer>();
        return piece;
    }

    GameObject Button(string name, GameObject target, string functionName, GameObject parent)
    {
        GameObject button = Make(name, parent);
        UIButtonMessage message = button.AddComponent<UIButtonMessage>();
        message.target = target;
        message.functionName = functionName;
        return button;
    }

    GameObject Make(string name, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        // Uses Object's bool conversion, which is false only for a null reference.
        if (parent)
            go.transform.parent = parent.transform;
        Objects.Add(go);
        return go;
    }

    public GameObject Find(string name)
    {
        // Throws when no object has that name; with duplicates the earliest made wins.
        return Objects.First(o => o.name == name);
    }

    public T Find<T>() where T : Component
    {
        // Returns null when no object has a T; Describe relies on that to skip the other scene's
        // lines.
        return Objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    public void Start()
    {
        // Inactive objects, such as the hidden menu buttons, still receive Start.
        foreach (GameObject go in Objects)
            go.SendMessage("Start");
    }

    /// <summary>
    /// Clicks the button of that name; a word that names no button is sent as a message to every
    /// object. Returns whether anything received it.
    /// </summary>
    public bool Click(string word)
    {
        // Only an object with a UIButtonMessage counts as a button, so "Play" or "OnRate" fall
        // through to the broadcast; a button counts as received even when its function name is
        // empty.
        GameObject button = Objects.FirstOrDefault(o => o.name == word && o.GetComponent<UIButtonMessage>());
        if (button)
            return button.SendMessage("OnClick");
        bool received = false;
        foreach (GameObject go in Objects)
            received |= go.SendMessage(word);
        return received;
    }

    public string Describe()
    {
        List<string> lines = new List<string>();
        ChangeDresses dresses = Find<ChangeDresses>();
        if (dresses)
        {
            // Lists the pieces of every GameObject[] field; only active ones are printed.
            IEnumerable<GameObject> pieces = typeof(ChangeDresses).GetFields().Where(f => f.FieldType == typeof(GameObject[])).SelectMany(f => (GameObject[])f.GetValue(dresses));
            lines.Add("pieces: " + string.Join(" ", pieces.Where(p => p.activeSelf).Select(Show)));
            lines.Add("swatches: " + string.Join(" ", dresses.ButtonSprites.Select(s => s.transform.parent.gameObject.name + "=" + s.spriteName + ">" + s.transform.parent.gameObject.GetComponent<UIButtonMessage>().functionName)));
            // An animation that never played prints as nothing after "animation: ".
            lines.Add("panel x=" + dresses.RightPanel.transform.localPosition.x + "; animation: " + dresses.animation.playing);
        }
        RateMe rate = Find<RateMe>();
        if (rate)
        {
            lines.Add("dialog " + Shown(rate.gameObject) + "; rate button " + Shown(rate.RateButton) + ", sprite '" + rate.BTSprite.spriteName + "'; stars: " + string.Join(" ", rate.StarSprites.Select(s => s.spriteName)));
            MenuGui menu = Find<MenuGui>();
            lines.Add("menu buttons: " + string.Join(" ", menu.GUIButtons.Select(b => b.name + " " + Shown(b) + (b.GetComponent<Collider>().enabled ? " collider on" : " collider off"))) + "; lock at " + menu.lockIfPresent.transform.localPosition);
        }
        // Build always adds the Soundmanager, so this line is present in both scenes.
        AudioSource[] audios = Find<Soundmanager>().Audios;
        // Prints the indices of playing sources, for example "0 1 4 5" after the menu music and
        // three effects.
        lines.Add("sound playing: " + string.Join(" ", Enumerable.Range(0, audios.Length).Where(i => audios[i].isPlaying)));
        return string.Join(Environment.NewLine, lines);
    }

    static string Shown(GameObject go)
    {
        return go.activeSelf ? "shown" : "hidden";
    }

    /// <summary>
    /// The piece's name, with the texture on its renderer, or on its children's for a shoe.
    /// </summary>
    static string Show(GameObject piece)
    {
        Renderer own = piece.GetComponent<Renderer>();
        // Without a renderer of its own, the piece uses the renderers on its direct children.
        IEnumerable<Renderer> renderers = own ? new[] { own } : piece.transform.Cast<Transform>().Select(t => t.renderer);
        string textures = string.Join("/", renderers.Where(r => r.material.mainTexture != null).Select(r => r.material.mainTexture.name));
        // For example GirlShoes[1] with both children textured gives
        // GirlShoes[1]=ShoesTextureB[3]/ShoesTextureB[3]; with no texture anywhere, only the name.
        return textures == "" ? piece.name : piece.name + "=" + textures;
    }
}
