using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;
using Console = System.Console;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds its scene as a scene file would and runs the stand-in's frame loop; trigger and
// collision messages are sent as Unity's physics would send them.
public class Jobs
{
    /// <summary>
    /// Loading scene 0 destroys every object an earlier test left, and the key set and copy count
    /// are reset. This shared static state is why tests must not run in parallel.
    /// </summary>
    public Jobs() { SceneManager.LoadScene(0); Input.held.Clear(); Count.n = 0; }

    // Counts the copies of a prefab that reach the scene.
    public class Count : MonoBehaviour { public static int n; void Start() => n++; }

    static GameObject Make(string name, string tag = "Untagged") => new GameObject(name) { tag = tag };
    /// <summary>
    /// Frames(60) at the default step is one second of game time.
    /// </summary>
    static void Frames(int n, float dt = 1 / 60f) { while (n-- > 0) Engine.Frame(dt); }
    static Collider Touch(GameObject g) => g.AddComponent<BoxCollider>();
    static FieldInfo Field(object o, string name) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);

    // What the scripts throw during run: the loop logs it and goes on, as Unity's console does.
    static string Errors(System.Action run)
    {
        var (error, log) = (Console.Error, new StringWriter());
        Console.SetError(log);
        run();
        Console.SetError(error);
        return log.ToString();
    }

    static GameObject Prefab(string name)
    {
        var g = Make(name);
        g.AddComponent<Count>();
        // Kept inactive so the template itself is never counted; Count.n sees only the copies the
        // scripts spawn.
        g.SetActive(false);
        return g;
    }

    // The object tagged "1" that holds the fist and the current weapon.
    static GameObject Fist()
    {
        var hands = Make("手", "1");
        hands.AddComponent<检测枪械是否被替换>();
        return hands.AddComponent<武器>().拳头 = Make("拳头");
    }

    static 玩家hp Player(int hp = 100)
    {
        var p = Make("玩家", "Player").AddComponent<玩家hp>();
        // Turned off so the hp set here stays. With it on, the first frame caps 150 at 100, as the
        // death test shows.
        p.enabled = false;
        p.hp = hp;
        return p;
    }

    [Fact]
    public void VideoEndLoadsScene1()
    {
        var loader = Make("intro").AddComponent<VideoEndLoader>();
        loader.Video = loader.gameObject.AddComponent<VideoPlayer>();
        Frames(1);
        loader.Video.Play();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.Null(GameObject.Find("intro"));
    }

    [Fact]
    public void OscillogramBeatsAndEmits()
    {
        var g = Make("心跳");
        var o = g.AddComponent<Oscillogram>();
        var particles = g.AddComponent<ParticleSystem>();
        var body = g.AddComponent<Rigidbody>();
        Field(o, "particleSystem").SetValue(o, particles);
        Field(o, "rigidbody").SetValue(o, body);
        // 75 gives beats 0.8 s apart (60 / 75), so 180 frames, which are 3 s, hold 3 or 4 beats.
        Field(o, "frequency").SetValue(o, 75);
        Field(o, "amplitude").SetValue(o, 10f);
        var beats = new List<float>();
        ((UnityEvent)Field(o, "beatEvent").GetValue(o)).AddListener(() => beats.Add(Time.fixedTime));
        Frames(180);
        // This is about 50 particles a second over the 3 s.
        Assert.InRange(particles.particleCount, 149, 151);
        Assert.InRange(beats.Count, 3, 4);
        for (int i = 1; i < beats.Count; i++) Assert.InRange(beats[i] - beats[i - 1], 0.8f, 0.83f);
        // Each beat adds 0.2 to the body's upward speed.
        Assert.Equal(beats.Count * 0.2f, body.velocity.y, 3);

        // A frequency of zero must stop the beats altogether.
        Field(o, "frequency").SetValue(o, 0);
        beats.Clear();
        Frames(120);
        Assert.Empty(beats);
    }

    [Fact]
    public void ArmHurtsPlayerAndRagdollAddsAndRemovesIt()
    {
        var player = Player();
        var arm = Make("臂");
        arm.AddComponent<攻击>();
        arm.SendMessage("OnTriggerStay", Touch(player.gameObject));
        Assert.Equal(95, player.hp);

        var body = Make("npc").AddComponent<死亡布娃娃>();
        body.手臂 = new[] { Make("臂2") };
        body.添加();
        Assert.NotNull(body.手臂[0].GetComponent<攻击>());
        body.删除();
        Assert.Null(body.手臂[0].GetComponent<攻击>());
    }

    [Fact]
    public void WeaponRegistersDropsAndIsReplaced()
    {
        var fist = Fist();
        // Dropped items land at this marker, which is why their y is 2 and their z is 3 below.
        Make("地点", "Xetu").transform.position = new Vector3(1, 2, 3);
        GameObject Weapon(string name, string tag)
        {
            var root = Make(name + "根");
            var weapon = Make(name, tag);
            weapon.transform.parent = root.transform;
            var drop = weapon.AddComponent<丢弃>();
            drop.根 = root;
            drop.itun = Prefab(name + "物品");
            return weapon;
        }
        // A melee weapon leaves the fist showing. A 枪械 weapon then replaces the knife and drops
        // the knife's item.
        Weapon("刀", "近战");
        Frames(1);
        Assert.True(fist.activeSelf);

        Weapon("枪", "枪械");
        Frames(1);
        Assert.False(fist.activeSelf);
        Assert.Null(GameObject.Find("刀"));
        Assert.Equal(2f, GameObject.Find("刀物品").transform.position.y);

        GameObject.Find("枪").GetComponent<丢弃>().执行();
        Assert.True(fist.activeSelf);
        Assert.Null(GameObject.Find("枪根"));
        Assert.Equal(3f, GameObject.Find("枪物品").transform.position.z);
    }

    [Fact]
    public void PickupPromptsAndEquips()
    {
        var fist = Fist();
        fist.SetActive(false);
        var holder = Make("身体");
        // The new gun goes under the parent of the 武器库 object, not under that object itself.
        Make("库", "武器库").transform.parent = holder.transform;
        var pickup = Make("拾取").AddComponent<捡起>();
        pickup.gui = Make("提示");
        pickup.武器 = Prefab("新枪");
        var player = Touch(Make("玩家", "Player"));
        pickup.gameObject.SendMessage("OnTriggerStay", player);
        Assert.True(pickup.gui.activeSelf);
        pickup.gameObject.SendMessage("OnTriggerExit", player);
        Assert.False(pickup.gui.activeSelf);

        pickup.执行();
        Assert.True(fist.activeSelf);
        Assert.Same(holder.transform, GameObject.Find("新枪").transform.parent);
        Assert.Null(GameObject.Find("拾取"));
    }

    [Fact]
    public void BackpackFlips()
    {
        var g = Make("背包");
        var animator = g.AddComponent<Animator>();
        animator.enabled = false;
        var bag = g.AddComponent<背包>();
        bag.Animator = animator;
        bag.打开或关闭();
        Assert.True(animator.enabled && animator.GetBool("背包"));
        Frames(1);
        bag.打开或关闭();
        Assert.False(animator.GetBool("背包"));
    }

    [Fact]
    public void LimbLosesJointAtZeroHp()
    {
        var limb = Make("腿");
        limb.AddComponent<CharacterJoint>();
        var body = limb.AddComponent<身体>();
        Frames(1);
        Assert.NotNull(limb.GetComponent<CharacterJoint>());
        // The joint goes on the first frame after hp reaches 0.
        body.hp = 0;
        Frames(1);
        Assert.Null(limb.GetComponent<CharacterJoint>());
    }

    [Fact]
    public void BurstFiresEveryFifthOfASecondWhileLoaded()
    {
        Make("枪口", "发射口");
        var gun = Make("枪").AddComponent<连发>();
        gun.子弹 = Prefab("弹");
        gun.子弹数 = 1;
        // Ten frames of 0.1 s are 1 s, and a shot every 0.2 s gives 5 copies.
        for (int i = 0; i < 10; i++) { Frames(1, 0.1f); gun.触发(); }
        // One more frame so that copies spawned in the last step are counted too.
        Frames(1);
        Assert.Equal(5, Count.n);
        // With 子弹数 at 0 the count must stay at 5.
        gun.子弹数 = 0;
        for (int i = 0; i < 10; i++) { Frames(1, 0.1f); gun.触发(); }
        Frames(1);
        Assert.Equal(5, Count.n);
    }

    [Fact]
    public void TrapRecordsCreatureAndKillsIt()
    {
        var trap = Make("陷阱");
        var animator = trap.AddComponent<Animator>();
        animator.enabled = false;
        var effect = trap.AddComponent<效果>();
        effect.音效 = trap.AddComponent<AudioSource>();
        effect.o = Make("o");
        var npc = Make("npc", "生物");
        var body = npc.AddComponent<死亡布娃娃>();
        body.hp = 100;
        // The trap starts its animator for a 生物-tagged object and keeps it for 死亡.
        trap.SendMessage("OnTriggerStay", Touch(npc));
        Assert.True(animator.enabled);
        effect.死亡();
        Assert.Equal(0, body.hp);
        Assert.True(effect.音效.isPlaying);
        Assert.Null(GameObject.Find("o"));
    }

    [Fact]
    public void ScopeFlips()
    {
        var g = Make("镜");
        var animator = g.AddComponent<Animator>();
        var scope = g.AddComponent<开镜>();
        scope.开关();
        Assert.True(animator.GetBool("开关"));
        scope.开关();
        Assert.False(animator.GetBool("开关"));
        scope.开关();
        Assert.True(animator.GetBool("开关"));
    }

    [Fact]
    public void ExplosiveThrowsAndSpawnsBlast()
    {
        var fist = Fist();
        fist.SetActive(false);
        // The blast copy appears at the muzzle, hence its y of 1.
        Make("枪口", "发射口").transform.position = new Vector3(0, 1, 0);
        var item = Make("雷");
        var animator = item.AddComponent<Animator>();
        animator.enabled = false;
        var bomb = item.AddComponent<爆炸物>();
        bomb.物体 = Prefab("爆炸");
        bomb.发射();
        Assert.True(animator.enabled);
        bomb.F();
        Assert.Equal(1f, GameObject.Find("爆炸").transform.position.y);
        Assert.True(fist.activeSelf);
        Assert.Null(GameObject.Find("雷"));
    }

    [Fact]
    public void VersionLabel()
    {
        var label = Make("版本").AddComponent<版本号>();
        label.版本 = label.gameObject.AddComponent<Text>();
        Frames(1);
        Assert.Equal("当前版本号:正式版v 1.0", label.版本.text);
    }

    [Fact]
    public void TabsShowOnlyTheChosenOne()
    {
        var tabs = Make("选项").AddComponent<选项卡>();
        tabs.ui = new[] { Make("a"), Make("b"), Make("c") };
        tabs.当前ui = tabs.ui[1];
        tabs.切换选项卡();
        Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(tabs.ui, u => u.activeSelf));
    }

    [Fact]
    public void DeadBodyLiesUnderSoundParent()
    {
        var parent = Make("场景");
        Make("音效").transform.parent = parent.transform;
        var body = Make("尸体");
        body.AddComponent<死九十>();
        Frames(1);
        Assert.Same(parent.transform, body.transform.parent);
        // A forward y of -1 means the body faces straight down.
        Assert.Equal(-1f, body.transform.forward.y, 4);
    }

    [Fact]
    public void PlayerDrownsInWaterAndBreathesOutOfIt()
    {
        var player = Player();
        var drown = player.gameObject.AddComponent<玩家溺死>();
        drown.玩家滤镜 = player.gameObject.AddComponent<PostProcessLayer>();
        drown.时间 = 1;
        drown.氧气 = player.gameObject.AddComponent<Slider>();
        drown.氧气.maxValue = 1000;
        drown.氧气.value = 1;
        // Starting with oxygen at 1, a single frame is enough to kill the player.
        Frames(1);
        Assert.Equal(0, player.hp);

        drown.氧气.value = 500;
        var water = Touch(Make("水", "海底"));
        // Stay is sent every frame, as physics would send it. 300 frames are 5 s, and oxygen falls
        // about 4 from 500.
        for (int i = 0; i < 300; i++) { player.gameObject.SendMessage("OnTriggerStay", water); Frames(1); }
        Assert.True(drown.玩家滤镜.enabled);
        Assert.InRange(drown.氧气.value, 495, 497);
        player.gameObject.SendMessage("OnTriggerExit", water);
        var low = drown.氧气.value;
        // Out of water the filter goes off. Oxygen holds for the first second, then climbs about 4
        // over the next 4 s.
        Frames(60);
        Assert.False(drown.玩家滤镜.enabled);
        Assert.InRange(drown.氧气.value, low - 1, low + 1);
        Frames(240);
        Assert.InRange(drown.氧气.value, low + 3, low + 5);
    }

    [Fact]
    public void SoundPlays()
    {
        var source = Make("音效").AddComponent<AudioSource>();
        var player = Make("按钮").AddComponent<播放音频>();
        Frames(1);
        player.执行();
        Assert.True(source.isPlaying);
    }

    [Fact]
    public void RifleFiresEveryRateFramesAndOnlyLimitedModeAnimates()
    {
        Make("枪口", "发射口");
        var g = Make("步枪");
        var animator = g.AddComponent<Animator>();
        animator.enabled = false;
        var rifle = g.AddComponent<突击步枪>();
        rifle.物体 = Prefab("弹");
        rifle.射速 = 2;
        rifle.t();
        Frames(9);
        Assert.Equal(3, Count.n);
        Assert.True(animator.enabled);
        animator.enabled = false;
        rifle.无限子弹 = true;
        // In 无限子弹 mode the next 9 frames add 3 more copies but leave the animator off.
        Frames(9);
        rifle.f();
        // After f(), three frames add no shot, so the count stays at 6.
        Frames(3);
        Assert.Equal(6, Count.n);
        Assert.False(animator.enabled);
    }

    [Fact]
    public void LinkOpensAddress()
    {
        var link = Make("链接").AddComponent<网页跳转>();
        link.网站域名l = "https://example.org/";
        var output = Console.Out;
        var written = new StringWriter();
        Console.SetOut(written);
        link.跳转();
        Console.SetOut(output);
        Assert.Equal("https://example.org/", written.ToString().Trim());
    }

    [Fact]
    public void MeleeAttackLevelAlternates()
    {
        var g = Make("刀");
        var animator = g.AddComponent<Animator>();
        var melee = g.AddComponent<近战武器>();
        melee.攻击();
        Assert.Equal(1, animator.GetInteger("攻击等级"));
        Frames(1);
        melee.攻击();
        Assert.Equal(0, animator.GetInteger("攻击等级"));
    }

    [Fact]
    public void ContinuousFireSpendsRoundsAndStopsWhenOut()
    {
        Make("枪口", "发射口");
        var g = Make("枪");
        g.AddComponent<Animator>();
        var fire = g.AddComponent<连续发射>();
        fire.粒子 = g.AddComponent<ParticleSystem>();
        fire.子弹预制体 = Prefab("弹");
        // At 0.1 s intervals one second could fire 10 rounds. The limit of 3 stops it and turns
        // the script off.
        fire.发射间隔 = 0.1;
        var limit = g.AddComponent<子弹限制>();
        limit.剩余子弹 = 3;
        fire.按住();
        Frames(60);
        Assert.Equal(3, Count.n);
        Assert.Equal(0, limit.剩余子弹);
        Assert.False(fire.enabled);
        limit.剩余子弹 = 5;
        // Refilling turns firing back on within one frame.
        Frames(1);
        Assert.True(fire.enabled);
    }

    [Fact]
    public void NpcChasesAttacksAndGivesUpOnDeadPlayer()
    {
        var player = Player();
        var collider = Touch(player.gameObject);
        player.transform.position = new Vector3(20, 0, 0);
        var npc = Make("npc", "生物");
        var animator = npc.AddComponent<Animator>();
        var walk = npc.AddComponent<npc移动>();
        walk.enabled = false;
        var chase = npc.AddComponent<攻击玩家>();
        chase.速度 = 1;
        chase.视野 = 100;
        // With the player at (20, 0, 0), the npc stays at the origin for half a second.
        Frames(30);
        Assert.Equal(0f, npc.transform.position.sqrMagnitude);

        player.transform.position = new Vector3(0, 0, 5);
        // With the player at (0, 0, 5), the npc walks at 速度 1 and covers about 1 unit in this
        // second.
        Frames(60);
        Assert.Equal(1f, npc.transform.position.z, 1);
        npc.SendMessage("OnTriggerStay", collider);
        Assert.Equal(3, animator.GetInteger("状态"));
        var stop = npc.transform.position;
        // While attacking, the npc does not move.
        Frames(30);
        Assert.Equal(stop.z, npc.transform.position.z);

        // A dead player ends the chase: the walker comes back and the player's collider is turned
        // off.
        player.hp = 0;
        npc.SendMessage("OnTriggerStay", collider);
        Assert.True(walk.enabled);
        Assert.False(chase.enabled || collider.enabled);
        Assert.Equal(4, animator.GetInteger("状态"));
    }

    [Fact]
    public void BulletCopyIsPushedForward()
    {
        var prefab = Make("子弹");
        var body = prefab.AddComponent<Rigidbody>();
        var flight = prefab.AddComponent<子弹飞行>();
        flight.钢 = body;
        flight.飞行速度 = 100;
        prefab.SetActive(false);
        // Euler(0, 90, 0) faces +x. The copy's speed of 2 after one frame matches 100 × 0.02, the
        // fixed step. The template stays inactive, so its own body never moves.
        var bullet = Object.Instantiate(prefab, new Vector3(), Quaternion.Euler(0, 90, 0));
        Frames(1);
        Assert.Equal(2f, bullet.GetComponent<Rigidbody>().velocity.x, 3);
        Assert.Equal(0f, body.velocity.x);
    }

    [Fact]
    public void BlastHitsByTag()
    {
        GameObject Blast(GameObject other)
        {
            var blast = Make("爆炸");
            blast.AddComponent<爆炸物伤害>();
            blast.SendMessage("OnTriggerStay", Touch(other));
            // Returns the blast if it is still there after the hit.
            return GameObject.Find("爆炸");
        }
        var bottle = Make("瓶", "瓶子");
        bottle.AddComponent<可破坏的物品>();
        // A 瓶子 hit removes the blast at once and removes the bottle on the next frame.
        Assert.Null(Blast(bottle));
        Frames(1);
        Assert.Null(GameObject.Find("瓶"));

        var player = Player();
        Assert.Null(Blast(player.gameObject));
        Assert.Equal(0, player.hp);

        var npc = Make("npc", "生物");
        var ragdoll = npc.AddComponent<死亡布娃娃>();
        ragdoll.hp = 100;
        var npcBody = npc.AddComponent<身体>();
        // A 生物 loses all hp on both its ragdoll and its body script.
        Assert.Null(Blast(npc));
        Assert.Equal(0, ragdoll.hp + npcBody.hp);

        var part = Make("部位", "身体");
        var partBody = part.AddComponent<身体>();
        var head = part.AddComponent<头部>();
        head.hp = 50;
        // A 身体-tagged part keeps the blast alive for a few frames: it is still there after 3 and
        // gone after 9.
        Assert.NotNull(Blast(part));
        Assert.Equal(0, partBody.hp + head.hp);
        Frames(3);
        Assert.NotNull(GameObject.Find("爆炸"));
        Frames(6);
        Assert.Null(GameObject.Find("爆炸"));
    }

    [Fact]
    public void RagdollOnDeath()
    {
        var npc = Make("npc");
        npc.AddComponent<BoxCollider>();
        npc.AddComponent<Rigidbody>();
        npc.AddComponent<Animator>();
        npc.AddComponent<npc移动>();
        var ragdoll = npc.AddComponent<死亡布娃娃>();
        ragdoll.hp = 100;
        var leg = Make("腿");
        var legBody = leg.AddComponent<Rigidbody>();
        var legCollider = leg.AddComponent<BoxCollider>();
        ragdoll.body = new[] { legBody };
        ragdoll.头 = Make("头");
        ragdoll.头.AddComponent<MeshRenderer>();
        ragdoll.死 = new Material();
        ragdoll.手臂 = new[] { Make("臂") };
        // 添加 comes before the first frame, while hp is still 100.
        ragdoll.添加();
        // While alive, the limbs are kinematic triggers. At 0 hp they turn to free physics, and
        // the npc loses its collider, body, animator and walker.
        Frames(1);
        Assert.True(legBody.isKinematic && legCollider.isTrigger);

        ragdoll.hp = 0;
        Frames(1);
        Assert.False(legBody.isKinematic || legCollider.isTrigger);
        Assert.Null(npc.GetComponent<Collider>());
        Assert.Null(npc.GetComponent<Rigidbody>());
        Assert.Null(npc.GetComponent<Animator>());
        Assert.Null(npc.GetComponent<npc移动>());
        Assert.Same(ragdoll.死, ragdoll.头.GetComponent<MeshRenderer>().material);
        Assert.Null(ragdoll.手臂[0].GetComponent<攻击>());
    }

    [Fact]
    public void VideoPathPickedOrCancelled()
    {
        var picker = Make("选择").AddComponent<选择视频路径>();
        picker.视频 = picker.gameObject.AddComponent<VideoPlayer>();
        var (input, output) = (Console.In, Console.Out);
        Console.SetOut(TextWriter.Null);
        Console.SetIn(new StringReader("/videos/a.mp4\n"));
        // A line of input is a picked path. Empty input is a cancel and leaves 路径 null.
        picker.Click();
        Assert.Equal("/videos/a.mp4", picker.视频.url);
        Console.SetIn(new StringReader(""));
        picker.Click();
        Assert.Null(picker.路径);
        Console.SetIn(input);
        Console.SetOut(output);
    }

    [Fact]
    public void RecoilKicksWithinMaximumAndEasesBack()
    {
        var camera = Make("相机");
        camera.AddComponent<控制>();
        Input.held.Add(KeyCode.Mouse0);
        var sides = new HashSet<int>();
        // Held fire kicks the view to both sides over 4 s.
        for (int i = 0; i < 240; i++) { Frames(1); sides.Add(System.Math.Sign(camera.transform.forward.x)); }
        Assert.Contains(1, sides);
        Assert.Contains(-1, sides);
        // 0.0872 is about sin 5°, so the upward kick stays just under 5 degrees.
        Assert.InRange(camera.transform.forward.y, 0.08f, 0.0872f);
        Input.held.Clear();
        // Once released, the view eases back to level within 2 s.
        Frames(120);
        Assert.Equal(0f, camera.transform.forward.y, 4);
    }

    [Fact]
    public void MeleeHitTurnsCreatureOnPlayer()
    {
        var weapon = Make("刀").AddComponent<近战武器攻击>();
        weapon.伤害 = 10;
        weapon.音频 = weapon.gameObject.AddComponent<AudioSource>();
        var npc = Make("npc", "生物");
        var walk = npc.AddComponent<npc移动>();
        var chase = npc.AddComponent<攻击玩家>();
        chase.enabled = false;
        var ragdoll = npc.AddComponent<死亡布娃娃>();
        ragdoll.hp = 100;
        // A hit of 10 takes 100 to 90 and turns the creature from wandering to chasing.
        weapon.gameObject.SendMessage("OnTriggerStay", Touch(npc));
        Assert.Equal(90, ragdoll.hp);
        Assert.False(walk.enabled);
        Assert.True(chase.enabled);
        Assert.True(weapon.音频.isPlaying);
    }

    [Fact]
    public void ClothingSnapsOnlyOntoItsType()
    {
        var person = Make("人");
        var head = Make("头");
        head.transform.parent = person.transform;
        var part = Make("头部位");
        part.AddComponent<可穿衣服>().类型 = "帽子";
        part.AddComponent<身体>().部位 = head.transform;
        GameObject Wear(string type)
        {
            var cloth = Make(type);
            cloth.AddComponent<Rigidbody>();
            var fit = cloth.AddComponent<碰撞和适配位置>();
            fit.类型 = type;
            fit.位置 = new Vector3(0, 1, 0);
            fit.旋转 = Quaternion.identity;
            // A matching type goes under the head's parent at local y 1 and loses its Rigidbody.
            // Any other type stays loose.
            cloth.SendMessage("OnCollisionStay", new Collision { gameObject = part });
            return cloth;
        }
        var hat = Wear("帽子");
        Assert.Same(person.transform, hat.transform.parent);
        Assert.Equal(1f, hat.transform.localPosition.y);
        Assert.Null(hat.GetComponent<Rigidbody>());
        var trousers = Wear("裤子");
        Assert.Null(trousers.transform.parent);
        Assert.NotNull(trousers.GetComponent<Rigidbody>());
        // A collision with an object that has no body part must log nothing.
        Assert.Empty(Errors(() => trousers.SendMessage("OnCollisionStay", new Collision { gameObject = Make("地面") })));
    }

    [Fact]
    public void PasswordLoadsScene5OrSaysWrong()
    {
        var door = Make("门").AddComponent<输入密码进入场景>();
        door.输入框 = door.gameObject.AddComponent<InputField>();
        door.输入框.text = "1234";
        // Any other text is replaced by the wrong-password message, and the scene stays at 0.
        door.确定();
        Assert.Equal("密码错误", door.输入框.text);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        door.输入框.text = "4587";
        door.确定();
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void PlayerDiesAndRespawnsAtGameObject1()
    {
        var player = Player(150);
        player.enabled = true;
        var g = player.gameObject;
        var controller = g.AddComponent<MFPC.Player>();
        var character = g.AddComponent<CharacterController>();
        player.f = g;
        player.Animator = g.AddComponent<Animator>();
        player.血条 = Make("血条").AddComponent<Slider>();
        player.血条.maxValue = 100;
        player.ui = new[] { Make("游戏界面"), Make("死亡界面") };
        player.ui[1].SetActive(false);
        player.布娃娃 = new[] { Make("骨").AddComponent<Rigidbody>() };
        player.需要显示的物体 = new[] { Make("尸体") };
        player.需要显示的物体[0].SetActive(false);
        // The spawn point is named GameObject1. 重开 puts 新玩家 at its z of -10.
        var spawn = Make("GameObject1");
        spawn.transform.position = new Vector3(0, 0, -10);
        spawn.AddComponent<复活>().玩家 = Prefab("新玩家");
        // The first frame caps hp 150 at 100 and shows it on the bar.
        Frames(1);
        Assert.Equal(100, player.hp);
        Assert.Equal(100, player.血条.value);
        Assert.True(player.布娃娃[0].isKinematic);

        player.hp = 0;
        Frames(1);
        Assert.False(player.布娃娃[0].isKinematic);
        Assert.True(player.需要显示的物体[0].activeSelf);
        Assert.False(controller.enabled || character.enabled);
        Assert.Null(g.GetComponent<Animator>());
        Assert.False(player.ui[0].activeSelf);
        Assert.True(player.ui[1].activeSelf);
        // Frames after death must log nothing, even though the Animator has been removed.
        Assert.Empty(Errors(() => Frames(2)));

        player.重开();
        Assert.Null(GameObject.Find("玩家"));
        Assert.Equal(-10f, GameObject.Find("新玩家").transform.position.z);
    }

    [Fact]
    public void UiShowsWhilePlayerInTrigger()
    {
        var zone = Make("区域").AddComponent<显示ui>();
        zone.gui = Make("界面");
        var player = Touch(Make("玩家", "Player"));
        zone.gameObject.SendMessage("OnTriggerStay", player);
        Assert.True(zone.gui.activeSelf);
        zone.gameObject.SendMessage("OnTriggerExit", player);
        Assert.False(zone.gui.activeSelf);
    }

    [Fact]
    public void MenuOpensClosesAndLoadsNextMap()
    {
        // Starting from scene 1, 地图编号 2 leads to scene 3.
        SceneManager.LoadScene(1);
        var menu = Make("菜单").AddComponent<打开ui和跳转场景>();
        menu.ui = Make("界面");
        menu.关闭ui();
        Assert.False(menu.ui.activeSelf);
        menu.打开ui();
        Assert.True(menu.ui.activeSelf);

        menu.加载界面 = Make("加载");
        menu.加载界面.SetActive(false);
        menu.进度条 = menu.gameObject.AddComponent<Slider>();
        menu.百分比 = menu.gameObject.AddComponent<Text>();
        menu.地图编号 = 2;
        menu.跳转();
        Assert.True(menu.加载界面.activeSelf);
        Assert.Equal(1f, menu.进度条.value);
        Assert.Equal("90%", menu.百分比.text);
        Frames(1);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void FpsCounterColoursAndFrameRate()
    {
        var counter = Make("fps").AddComponent<fps显示>();
        counter.FpsText = counter.gameObject.AddComponent<Text>();
        counter.gameObject.AddComponent<保存fps>().fps = 30;
        // Each run is one second of frames plus one: 60 × 1/60, then 18 × 1/18, then 10 × 0.1.
        // These give 60, 18 and 10 fps.
        Frames(61);
        Assert.Equal("FPS:60.00", counter.FpsText.text);
        Assert.Equal(Color.green, counter.FpsText.color);
        Assert.Equal(30, Application.targetFrameRate);
        Frames(19, 1 / 18f);
        Assert.Equal(Color.yellow, counter.FpsText.color);
        Frames(11, 0.1f);
        Assert.Equal(Color.red, counter.FpsText.color);
    }

    [Fact]
    public void NpcWandersAndEveryTwoSecondsTurnsOrStops()
    {
        var npc = Make("npc");
        var animator = npc.AddComponent<Animator>();
        var walk = npc.AddComponent<npc移动>();
        // The first second moves the npc about 1 unit along z and turns it so forward.x is 0.5, a
        // 30° turn.
        Frames(60);
        Assert.InRange(npc.transform.position.z, 0.8f, 1f);
        Assert.Equal(0.5f, npc.transform.forward.x, 2);
        // With turning stopped, every 2 s the npc either reverses its heading and sets 走路, or
        // keeps both. Twenty rounds should see both outcomes.
        walk.RotateSpeed = 0;
        var seen = new HashSet<bool>();
        for (int i = 0; i < 20; i++)
        {
            var z = npc.transform.forward.z;
            Frames(120);
            Assert.Equal(walk.temp ? -z : z, npc.transform.forward.z, 3);
            Assert.Equal(walk.temp, animator.GetBool("走路"));
            seen.Add(walk.temp);
        }
        Assert.Equal(2, seen.Count);
    }

    [Fact]
    public void NpcLosesOxygenInWaterAndDiesAtOne()
    {
        var npc = Make("npc");
        var ragdoll = npc.AddComponent<死亡布娃娃>();
        ragdoll.hp = 100;
        ragdoll.enabled = false;
        var drown = npc.AddComponent<npc溺死>();
        drown.时间 = 0.5f;
        drown.氧气 = 3;
        var water = Touch(Make("水", "海底"));
        npc.SendMessage("OnTriggerStay", water);
        // Oxygen falls by one every 时间 = 0.5 s. There is no loss in the first 20 frames, and it
        // drops from 3 to 2 by frame 35.
        Frames(20);
        Assert.Equal(3f, drown.氧气);
        Frames(15);
        Assert.Equal(2f, drown.氧气);
        Assert.Equal(100, ragdoll.hp);
        npc.SendMessage("OnTriggerStay", water);
        // 35 more frames take oxygen to 1, where the npc dies.
        Frames(35);
        Assert.Equal(0, ragdoll.hp);

        drown.氧气 = 100;
        // Sixty frames are 1 s, which is two losses of 0.5 s each: 100 to 98.
        for (int i = 0; i < 60; i++) { npc.SendMessage("OnTriggerStay", water); Frames(1); }
        Assert.Equal(98f, drown.氧气);
    }
}
