using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The game's seven scenes, built from the real classes of src/ in place of Unity's scene files.
/// Each named object carries its components; every unset field that src/ reads gets a blank
/// object of its own, named after the field, which stands in for the missing art.
/// </summary>
public static class Scenes
{
    public const string SignIn = "LBoard";

    const string Looks = "(alice|bird|fish|animal)0[1-3]";

    static readonly string[] Obstacles =
    {
        "Obstacle_Spade", "Obstacle_Dia", "Obstacle_Heart", "Obstacle_Clover",
        "Obstacle_JokerSpade", "Obstacle_JokerDia", "Obstacle_JokerHeart", "Obstacle_JokerClover"
    };

    public static void Register()
    {
        Engine.AddPrefab("Hero", typeof(Hero));
        Engine.AddPrefab("Invincibility", typeof(Invincibility));
        foreach (string name in Obstacles)
        {
            Engine.AddPrefab(name, typeof(Collider));
        }
        Engine.AddScene(SignIn, BuildSignIn);
        Engine.AddScene("Alice_Intro", BuildIntro);
        Engine.AddScene("Alice_Lobby", BuildLobby);
        Engine.AddScene("Alice_Equipment", BuildEquipment);
        Engine.AddScene("Alice_Shop", BuildShop);
        Engine.AddScene("Alice_Play", BuildPlay);
        Engine.AddScene("Alice_Result", BuildResult);
    }

    static void BuildSignIn()
    {
        Make("LBoard", typeof(LBoard));
        GameObject sound = Make("SoundManager", typeof(SoundManager), typeof(AudioSource), typeof(AudioSource));
        SoundManager manager = sound.GetComponent<SoundManager>();
        manager.mySources = sound.GetComponents<AudioSource>()[0];
        manager.bgms = sound.GetComponents<AudioSource>()[1];
        Make("KeyTime", typeof(KeyTime));
        Make("CoinManager", typeof(CoinManager));
        Make("EquipManager", typeof(EquipManager));
        Make("Vungle_Intro", typeof(Vungle_Intro));
        Wire("");
    }

    static void BuildIntro()
    {
        Make("Intro", typeof(Intro));
        Make("ADmanager_intro", typeof(ADmanager_intro));
        Make("LBoardIntro", typeof(LBoardIntro));
        Wire(Looks + "|quitpopup|fadeoutpannel|ADpopup|noadpopup|buttons|labels|envobj");
    }

    static void BuildLobby()
    {
        Make("Lobby", typeof(Lobby));
        Make("ADmanager_lobby", typeof(ADmanager_lobby));
        Make("LBoardLobby", typeof(LBoardLobby));
        Make("Records", typeof(Records));
        Wire(Looks + "|quitpopup|fadeoutpannel|ADpopup|noadpopup|lv(0[2-9]|1[0-9]|2[01])");
    }

    static void BuildEquipment()
    {
        Make("EquipSC", typeof(EquipSC));
        Wire("(alice|bird|fish|animal)(Popup|ButtonMark)");
    }

    static void BuildShop()
    {
        Make("ShopSC", typeof(ShopSC));
        Wire(".*SoldCover|info.*|.*Mark|.*Popup");
    }

    static void BuildPlay()
    {
        GM gm = Make("GMobject", typeof(GM)).GetComponent<GM>();
        gm.startFadeobj = Make("startFadeobj", typeof(SceneFade));

        Player player = Make("Player", typeof(Player)).GetComponent<Player>();
        player.run = Make("run", typeof(RunningAlice));
        player.run2 = Make("run2", typeof(RunningAlice2));
        player.run3 = Make("run3", typeof(RunningAlice3));
        player.bird = Make("bird", typeof(BirdAlice));
        player.bird2 = Make("bird2", typeof(BirdAlice2));
        player.bird3 = Make("bird3", typeof(BirdAlice3));
        player.rabbit = Make("rabbit", typeof(RabbitAlice));
        player.rabbit2 = Make("rabbit2", typeof(RabbitAlice2));
        player.rabbit3 = Make("rabbit3", typeof(RabbitAlice3));
        player.fish = Make("fish", typeof(FishAlice));
        player.fish2 = Make("fish2", typeof(FishAlice2));
        player.fish3 = Make("fish3", typeof(FishAlice3));

        ShieldSpawner shields = Make("ShieldSpawner", typeof(ShieldSpawner)).GetComponent<ShieldSpawner>();
        shields.spadeShield = Make("spadeShield", typeof(Shield_Spade));
        shields.diaShield = Make("diaShield", typeof(Shield_Dia));
        shields.heartShield = Make("heartShield", typeof(Shield_Heart));
        shields.cloverShield = Make("cloverShield", typeof(Shield_Clover));
        shields.blue = new Color(0f, 0f, 1f);
        shields.red = new Color(1f, 0f, 0f);
        shields.yellow = new Color(1f, 1f, 0f);
        shields.green = new Color(0f, 1f, 0f);

        ObstacleSpawner spawner = Make("ObstacleSpawner", typeof(ObstacleSpawner)).GetComponent<ObstacleSpawner>();
        spawner.obstacles = Obstacles.Select(name => (GameObject)Resources.Load(name)).ToArray();

        ScoreManager score = Make("ScoreManager", typeof(ScoreManager)).GetComponent<ScoreManager>();
        score.addfive = Make("addfive", typeof(UIPlayTween));
        score.addten = Make("addten", typeof(UIPlayTween));

        Make("Camera", typeof(CameraShake));
        GameObject alice = Make("Alice", typeof(MotionManager), typeof(Animator));
        alice.GetComponent<MotionManager>().anim = alice.GetComponent<Animator>();
        Make("ADmanager", typeof(ADmanager));
        Make("Delete", typeof(Delete));

        GameObject blend = Make("BlendColorSC", typeof(BlendColorSC), typeof(Renderer));
        BlendColorSC colors = blend.GetComponent<BlendColorSC>();
        colors.rend = blend.GetComponent<Renderer>();
        colors.BlueCube = shields.blue;
        colors.GreenCube = shields.green;
        colors.YellowCube = shields.yellow;
        colors.RedCube = shields.red;

        Wire("fly[23]?|run[23]?|bird[23]?|rabbit[23]?|fish[23]?|(spade|dia|heart|clover)Shield|startFadeobj"
            + "|bar(Spade|Heart|Clover|Dia|HP[678])|adpopup|pausepopup|noadpopup|glasscrack|alarmClock|fadeblack"
            + "|newrecord|addFiveObj|addTenObj");
    }

    static void BuildResult()
    {
        Make("ResultCode", typeof(ResultCode));
        Make("ADmanager_result", typeof(ADmanager_result));
        Wire(Looks + "|newhighscore|goLobbyButton|skip[1-3]");
    }

    static GameObject Make(string name, params Type[] components)
    {
        GameObject obj = new GameObject(name);
        foreach (Type type in components)
        {
            obj.AddComponent(type);
        }
        return obj;
    }

    /// <summary>
    /// Fills every unset GameObject, widget, light, renderer, animator and clip field of the
    /// scene's game components, then sets inactive the objects whose names match the pattern.
    /// </summary>
    static void Wire(string inactive)
    {
        for (int i = 0; i < Engine.all.Count; i++)
        {
            foreach (Component component in Engine.all[i].GetComponents<Component>().Where(c => c.GetType().Assembly == typeof(GM).Assembly))
            {
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    Type type = field.FieldType;
                    if (field.GetValue(component) != null || type == typeof(Transform) || type == typeof(AudioSource))
                    {
                        continue;
                    }
                    if (type == typeof(AudioClip))
                    {
                        field.SetValue(component, new AudioClip(field.Name));
                    }
                    else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
                    {
                        GameObject blank = new GameObject(field.Name);
                        field.SetValue(component, type == typeof(GameObject) ? blank : blank.AddComponent(type));
                    }
                }
            }
        }
        Regex pattern = new Regex("^(" + inactive + ")$");
        foreach (GameObject obj in Engine.all.Where(o => pattern.IsMatch(o.name)))
        {
            obj.SetActive(false);
        }
    }
}
