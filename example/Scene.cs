/*
 * Builds every object the game scripts look for, wires each view's public fields to them, and
 * prints what is visible. Build first unloads any earlier scene, because GameObject.Find and
 * Engine.Frame search one global list. It then creates objects through Add, so Print can list them
 * in creation order. Each panel gets a TweenScale and its view script, with Ui set to the UI root.
 * The message box, account panel and activity panel are hidden last, which leaves settings and
 * shop shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scene the scripts expect, with the fields they use wired; settings and shop start shown.
/// </summary>
public class Scene
{
    /// <summary>
    /// Holds only objects made by Add, in creation order; Print walks this list, so objects left
    /// from an unloaded scene never print.
    /// </summary>
    private readonly List<GameObject> objects = new List<GameObject>();
    public AudioSource music;
    public GameObject ui, zhanghao, spPoint, player;
    public UILabel message;
    public SettingView setting;
    public ShopView shop;
    public ActivityView activity;

    private GameObject Add(string name, GameObject parent)
    {
        GameObject g = new GameObject(name);
        // A null parent makes a root object, because ?. gives a null transform instead of
        // throwing.
        g.transform.parent = parent?.transform;
        objects.Add(g);
        return g;
    }

    private UILabel Label(string name, Component parent, string text = "")
    {
        UILabel label = Add(name, parent.gameObject).AddComponent<UILabel>();
        label.text = text;
        return label;
    }

    private T Panel<T>(string name) where T : BaseScript, new()
    {
        GameObject panel = Add(name, ui);
        panel.AddComponent<TweenScale>();
        T view = panel.AddComponent<T>();
        // Set after AddComponent, and AddComponent has already run the view's Awake and OnEnable,
        // so those methods see Ui as null.
        view.Ui = ui;
        return view;
    }

    public static Scene Build()
    {
        // Without this, each Build (every test builds one) would leave the old objects findable,
        // and Find returns the first match by name.
        Engine.Unload();
        Scene s = new Scene();
        s.music = s.Add("Main Camera", null).AddComponent<AudioSource>();
        s.music.Play();
        s.ui = s.Add("UI Root", null);
        s.player = s.Add("player", null);
        s.Add("RecvAndroidMessage", null).AddComponent<RecvAndroidMessage>();
        Message box = s.Add("Message", s.ui).AddComponent<Message>();
        box.box = s.Add("MessageBox", s.ui);
        box.label = s.message = s.Label("MessageText", box.box.transform);
        s.zhanghao = s.Add("zhanghao", s.ui);

        s.setting = s.Panel<SettingView>("Setting");
        s.setting.closeLabel = s.Label("closeLabel", s.setting, "关");
        s.setting.openLabel = s.Label("openLabel", s.setting, "开");
        s.setting.spPoint = s.spPoint = s.Add("spPoint", s.setting.gameObject);
        s.setting.zhanghao = s.zhanghao;

        s.activity = s.Panel<ActivityView>("Activity");
        s.activity.labelText = s.Label("labelText", s.activity);
        s.activity.spGet = s.Label("spGet", s.activity, "购买").gameObject;
        s.activity.spBg = s.Add("spBg", s.activity.gameObject).AddComponent<UISprite>();
        s.activity.costTip = s.Label("costTip", s.activity);
        s.activity.player = s.player;
        s.activity.MainGame = s.Add("MainGame", null);

        s.shop = s.Panel<ShopView>("Shop");
        s.shop.player = s.player;
        s.shop.activityView = s.activity.gameObject;

        // Hidden only after all wiring, so every script was added while its object was active;
        // hiding now sends OnDisable to each object's own components, such as the activity view.
        box.box.SetActive(false);
        s.zhanghao.SetActive(false);
        s.activity.gameObject.SetActive(false);
        return s;
    }

    public void Print()
    {
        // activeInHierarchy also drops the children of hidden objects, such as the message text
        // while its box is hidden.
        foreach (GameObject g in objects.FindAll(g => g.activeInHierarchy))
        {
            UILabel label = g.GetComponent<UILabel>();
            UISprite sprite = g.GetComponent<UISprite>();
            if (label != null) Console.WriteLine(g.name + ": " + label.text + " " + label.color);
            if (sprite != null) Console.WriteLine(g.name + ": " + sprite.spriteName);
            if (g == spPoint) Console.WriteLine("spPoint x: " + g.transform.localPosition.x);
        }
        Console.WriteLine("music: " + (music.isPlaying ? "playing" : "stopped") + ", coins: " + PlayerInfoModel.getInstance().getMyCoin() + "\n");
    }
}
