// The host's part for one stage: builds the stage's objects as its scene would hold them, with the
// scripts of src/ and their inspector values, and runs it in the stand-in engine at 60 frames a
// second. Standing in for the physics and the player's finger, each zombie that spawns is dragged
// onto the score zone, which then gets it as a trigger.
using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

GameObject mainCamera = new GameObject { tag = "MainCamera" };
mainCamera.transform.position = new Vector3(0, 0, -10);
mainCamera.AddComponent<Camera>();

GameObject zombie = Prefab("Enemy");
zombie.AddComponent<Enemy>().Speed = 1;
GameObject jack = Prefab("Jack");
JackScript jackScript = jack.AddComponent<JackScript>();
jackScript.Speed = 1;
jackScript.Nyawa = 3;

GameObject zone = new GameObject();
zone.transform.position = new Vector3(6, -3, 0);
DeteksiEnemy deteksi = zone.AddComponent<DeteksiEnemy>();
deteksi.nameTag = "Enemy";
deteksi.NextStage = "Stage2";
deteksi.textScore = Label("0");
deteksi.TextLevel = Label("Level 1");
deteksi.TextNextLevel = Label("");
deteksi.Level1 = 6;
deteksi.Level2 = 15;
deteksi.Level3 = 27;
deteksi.Level4 = 42;
GameObject[] spawners = Enumerable.Range(0, 6).Select(i => Spawner(-5 + 2 * i, false)).ToArray();
deteksi.Spawner1 = spawners[0];
deteksi.Spawner2 = spawners[1];
deteksi.Spawner3 = spawners[2];
deteksi.Spawner4 = spawners[3];
deteksi.SpawnerAtas1 = spawners[4];
deteksi.SpawnerAtas2 = spawners[5];
Spawner(0, true);

pemain player = new GameObject { tag = "Player" }.AddComponent<pemain>();
player.Kecepatan = 2;
player.BatasKiri = new GameObject().transform;
player.BatasKiri.position = new Vector3(-4, -3, 0);
player.BatasKanan = new GameObject().transform;
player.BatasKanan.position = new Vector3(4, -3, 0);
player.HealtBar = new GameObject();
new GameObject().AddComponent<Hancurkan>();
new GameObject().AddComponent<Blackhole>();
GameObject panelPause = new GameObject();
panelPause.SetActive(false);
new GameObject().AddComponent<keluar>().panelPause = panelPause;
new GameObject().AddComponent<AdmobManager>();

string[] shown = new string[5];
for (int frame = 1; frame <= 5 * 60 * 60 && Host.Scene == null; frame++)
{
    Host.Frame(1f / 60);
    foreach (GameObject spawned in Host.Objects.Where(o => o.CompareTag("Enemy")).ToArray())
    {
        Drag(spawned);
    }
    string[] now =
    {
        $"score {Data.Score}",
        $"textScore \"{deteksi.textScore.text}\"",
        $"TextLevel \"{deteksi.TextLevel.text}\"",
        $"TextNextLevel \"{deteksi.TextNextLevel.text}\"",
        $"interstitials shown {MobileAds.InterstitialsShown}",
    };
    foreach (int i in Enumerable.Range(0, now.Length).Where(i => now[i] != shown[i]))
    {
        Console.WriteLine($"{frame / 60f,7:0.00} s  {now[i]}");
    }
    shown = now;
}
Console.WriteLine($"scene loaded: {Host.Scene ?? "none"}");

// A prefab: a GameObject kept out of the scene, with the components a zombie or Jack carries.
GameObject Prefab(string tag)
{
    GameObject prefab = new GameObject { tag = tag };
    Host.Objects.Remove(prefab);
    prefab.AddComponent<Animator>();
    prefab.AddComponent<Rigidbody2D>();
    prefab.AddComponent<Collider2D>();
    return prefab;
}

Text Label(string text)
{
    Text label = new GameObject().AddComponent<Text>();
    label.text = text;
    return label;
}

GameObject Spawner(float x, bool active)
{
    GameObject spawner = new GameObject();
    spawner.transform.position = new Vector3(x, 3, 0);
    spawner.AddComponent<Spawn>().musuh = new[] { zombie, jack };
    spawner.SetActive(active);
    return spawner;
}

// The finger: grab the zombie where it stands, drag it onto the score zone and let go there.
void Drag(GameObject obj)
{
    Input.mousePosition = Camera.main.WorldToScreenPoint(obj.transform.position);
    obj.SendMessage("OnMouseDown");
    Input.mousePosition = Camera.main.WorldToScreenPoint(zone.transform.position);
    obj.SendMessage("OnMouseDrag");
    obj.SendMessage("OnMouseUp");
    zone.SendMessage("OnTriggerEnter2D", obj.GetComponent<Collider2D>());
}
