// Plays Unity's part: builds one scene in code, runs the frame loop for 25 s of game time at
// 60 frames a second, sends the trigger messages that physics would, and prints once a second.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering.PostProcessing;

static class Program
{
    static GameObject Player()
    {
        var player = new GameObject("玩家") { tag = "Player" };
        GameObject Child(string name) { var g = new GameObject(name); g.transform.parent = player.transform; return g; }
        var hp = player.AddComponent<玩家hp>();
        var drown = player.AddComponent<玩家溺死>();
        player.AddComponent<MFPC.Player>();
        player.AddComponent<CharacterController>();
        player.AddComponent<BoxCollider>();
        hp.血条 = Child("血条").AddComponent<Slider>();
        hp.血条.maxValue = 100;
        hp.hp = 100;
        hp.ui = new[] { Child("游戏界面"), Child("死亡界面") };
        hp.ui[1].SetActive(false);
        hp.f = player;
        drown.氧气 = Child("氧气").AddComponent<Slider>();
        drown.氧气.maxValue = 20;
        drown.氧气.value = 20;
        drown.玩家滤镜 = player.AddComponent<PostProcessLayer>();
        drown.时间 = 1;
        return player;
    }

    // Unity's physics: from the second second the first player stands in the water.
    class Water : MonoBehaviour
    {
        public GameObject player;
        void FixedUpdate()
        {
            if (Time.fixedTime >= 2 && GameObject.FindWithTag("Player") == player)
                player.SendMessage("OnTriggerStay", gameObject.GetComponent<BoxCollider>());
        }
    }

    static void Main()
    {
        var respawn = new GameObject("GameObject1");
        respawn.transform.position = new Vector3(0, 0, -10);
        respawn.AddComponent<复活>().玩家 = Player();
        respawn.GetComponent<复活>().玩家.SetActive(false);
        var water = new GameObject("水") { tag = "海底" };
        water.AddComponent<BoxCollider>().isTrigger = true;
        water.AddComponent<Water>().player = Player();
        var npc = new GameObject("npc") { tag = "生物" };
        npc.AddComponent<Animator>();
        npc.AddComponent<npc移动>();

        for (int frame = 1; frame <= 25 * 60; frame++)
        {
            Engine.Frame(1 / 60f);
            if (frame % 60 != 0) continue;
            var player = GameObject.FindWithTag("Player");
            var hp = player.GetComponent<玩家hp>();
            bool dead = hp.ui[1].activeSelf;
            System.Console.WriteLine($"{frame / 60,2}s oxygen {player.GetComponent<玩家溺死>().氧气.value,4} hp {hp.hp,3} " +
                $"panel {(dead ? "death" : "live")} player at {player.transform.position} npc at {npc.transform.position}");
            if (dead)
                hp.重开();
        }
    }
}
