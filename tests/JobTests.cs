/*
 * Each test puts the scripts on fresh GameObjects, wires their public fields by hand, and drives
 * them with Engine.Step, Input and SendMessage calls that play the host's clicks and collisions.
 * The constructor's Engine.Reset runs before every test, so objects, coroutines, Time, Input and
 * the scene and quit flags start over each time. Timings are counted in frames of 0.02 s: a delay
 * of d seconds is bracketed by one assert a few frames before d × 50 and one a few after, which
 * absorbs float drift in Time.time and the frame a coroutine starts on. Speeds are checked as a
 * per-frame step times a frame count, to three decimals.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of the design: the scripts built and wired as a scene would hold them, then
/// driven through the stand-in's frame loop.
/// </summary>
public class JobTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before each one; without it, an
    /// earlier test's objects and routines would keep getting frames, and its loaded scene or pause
    /// would carry over.
    /// </summary>
    public JobTests()
    {
        Engine.Reset();
    }

    /// <summary>
    /// Each call makes its own GameObject, so components added this way have separate transforms,
    /// and a message sent to one reaches only that object's components.
    /// </summary>
    static T Add<T>(string name = "object") where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static mainMenuCiRiproviamo Walker()
    {
        GameObject walker = new GameObject("walker");
        // The Animator goes on first, so it is already on the object when AddComponent calls the
        // walker's Awake.
        walker.AddComponent<Animator>();
        return walker.AddComponent<mainMenuCiRiproviamo>();
    }

    static Collider2D Player()
    {
        // The collider reports its object's tag, which the player-only triggers compare; the last
        // test shows an untagged collider doing nothing.
        return new GameObject("player") { tag = "Player" }.AddComponent<Collider2D>();
    }

    static void Click(Component clicked)
    {
        // OnMouseDown reaches every component on the clicked object at once, outside any frame;
        // Engine.Call also finds private handlers.
        clicked.gameObject.SendMessage("OnMouseDown");
    }

    static void Enter(Component trigger, Collider2D other)
    {
        // Handlers that take a parameter get the collider; handlers that take none are called
        // without it.
        trigger.gameObject.SendMessage("OnTriggerEnter2D", other);
    }

    [Fact]
    public void CameraMovesASmoothingFractionTowardItsTargetInsideTheBounds()
    {
        Transform target = Add<Transform>("target");
        target.position = new Vector3(10f, -8f, 0f);
        CameraMovement camera = Add<CameraMovement>("camera");
        camera.transform.position = new Vector3(0f, 0f, -10f);
        camera.target = target;
        camera.smoothing = 0.5f;
        camera.minPosition = new Vector2(-5f, -5f);
        camera.maxPosition = new Vector2(5f, 5f);

        Engine.Step();
        // The target is clamped to (5, -5) first, then the camera moves half the way from (0, 0)
        // to reach (2.5, -2.5), keeping z at -10; clamping after the move would give (5, -4).
        Assert.Equal(new Vector3(2.5f, -2.5f, -10f), camera.transform.position);
        // Each frame halves the remaining gap, so 50 more frames bring the camera onto the clamped
        // target.
        Engine.Step(50);
        Assert.Equal(new Vector3(5f, -5f, -10f), camera.transform.position);
    }

    [Fact]
    public void PlayerMovementWalksCrouchesAndJumpsThroughTheController()
    {
        GameObject player = new GameObject("player") { tag = "Player" };
        player.AddComponent<Rigidbody2D>();
        CharacterController2D controller = player.AddComponent<CharacterController2D>();
        PlayerMovement movement = player.AddComponent<PlayerMovement>();
        movement.controller = controller;
        movement.animator = player.AddComponent<Animator>();
        Transform body = player.transform;

        Input.SetAxis("Horizontal", 1f);
        // The first frame runs each Start, the controller's among them, which fetches the
        // Rigidbody2D; x is read only after it.
        Engine.Step();
        float x = body.position.x;
        // 50 frames of 0.02 s make one second, so the walk covers runSpeed units.
        Engine.Step(50);
        Assert.Equal(x + movement.runSpeed, body.position.x, 3);
        Assert.True(movement.animator.GetBool("moving"));

        // A press lasts only the next frame, yet the crouch speed holds over all 50 frames until
        // the release.
        Input.Press("Crouch");
        Engine.Step();
        x = body.position.x;
        Engine.Step(50);
        Assert.Equal(x + movement.runSpeed * controller.crouchSpeed, body.position.x, 3);
        Input.Release("Crouch");

        Input.SetAxis("Horizontal", -1f);
        // Step runs FixedUpdate before Update, so input that is read in Update and applied in
        // FixedUpdate acts a frame later; two frames cover that. Move flips the scale's sign when
        // the move points against it.
        Engine.Step(2);
        Assert.True(body.localScale.x < 0f);
        Input.SetAxis("Horizontal", 0f);
        Engine.Step();
        Assert.False(movement.animator.GetBool("moving"));

        Input.Press("Jump");
        // Move's jump adds jumpForce through AddForce: 400 × 0.02 gives 8 units/s upward.
        Engine.Step(2);
        Assert.True(body.position.y > 0f);
        // Each Simulate takes 9.81 × 0.02 = 0.1962 off the upward speed, so the rise lasts about
        // 41 frames and the fall about as long; by 100 frames the body is back at y = 0, where
        // Simulate sets it exactly.
        Engine.Step(100);
        Assert.Equal(0f, body.position.y);
    }

    [Fact]
    public void SceneSwitcherClickFiresEndAndLoadsTheScene1point5SecondsLater()
    {
        SceneSwitcher switcher = Add<SceneSwitcher>();
        switcher.transitionAnim = Add<Animator>("fade");
        switcher.sceneNum = 2;
        // This frame runs every Start, and Time.time is 0.02 afterwards.
        Engine.Step();

        // The click runs at once, so end is already set when it returns.
        Click(switcher);
        Assert.True(switcher.transitionAnim.GetBool("end"));
        // 70 frames (1.42 s) fall before the 1.5 s load and 80 frames (1.62 s) fall after it.
        Engine.Step(70);
        Assert.Equal(-1, SceneManager.loadedScene);
        Engine.Step(10);
        // LoadScene also empties the engine's object and routine lists, so nothing of this scene
        // runs after it.
        Assert.Equal(2, SceneManager.loadedScene);
    }

    [Fact]
    public void TypeWriterEmptiesTheTextThenTypesItOneLetterPerDelay()
    {
        GameObject label = new GameObject("label");
        Text text = label.AddComponent<Text>();
        text.text = "Ciao";
        label.AddComponent<TypeWriterEffect>();

        Engine.Step();
        Assert.Equal("", text.text);
        Engine.Step(14);
        // The range allows for the frame on which each letter lands.
        Assert.InRange(text.text.Length, 1, 3);
        // xUnit's StartsWith takes the expected start first, so this checks that "Ciao" begins
        // with what has been typed, meaning the letters arrive in order from the front.
        Assert.StartsWith(text.text, "Ciao");
        Engine.Step(30);
        Assert.Equal("Ciao", text.text);
    }

    [Fact]
    public void AlertBugFiresClickForAnyCollider()
    {
        alertBug alert = Add<alertBug>();
        alert.formuleAnim = Add<Animator>();

        // The rock keeps the default "Untagged" tag, and the handler fires without a frame.
        Enter(alert, Add<Collider2D>("rock"));
        Assert.True(alert.formuleAnim.GetBool("click"));
    }

    [Fact]
    public void AlternaGiunglaFlipsManuOnBothAnimatorsEachClick()
    {
        alternaGIUNGLA alterna = Add<alternaGIUNGLA>();
        alterna.giocatore = Add<Animator>();
        alterna.collisioni = Add<Animator>();

        // A parameter that was never set reads false, so the first click turns manu on and each
        // later click flips it.
        foreach (bool expected in new[] { true, false, true })
        {
            Click(alterna);
            Assert.Equal(expected, alterna.giocatore.GetBool("manu"));
            Assert.Equal(expected, alterna.collisioni.GetBool("manu"));
        }
    }

    [Fact]
    public void AutoMovimentoElabFollowsItsFrameScript()
    {
        GameObject runner = new GameObject("runner");
        autoMovimentoElab script = runner.AddComponent<autoMovimentoElab>();
        script.animator = runner.AddComponent<Animator>();
        script.m_Rigidbody2D = runner.AddComponent<Rigidbody2D>();
        Transform body = runner.transform;

        // While moving, the body steps 0.08 a frame (4 units/s). The asserts count moving frames:
        // none in the first 99, all of the next 50 (x = 4), none up to frame 499, 150 more by
        // frame 649 (x = 16), then 50 more, off the ground, by frame 699 (x = 20), and then a
        // stop.
        Engine.Step(99);
        Assert.Equal(0f, body.position.x);
        Assert.False(script.animator.GetBool("moving"));
        Engine.Step(50);
        Assert.Equal(50 * 0.08f, body.position.x, 3);
        Assert.True(script.animator.GetBool("moving"));
        Engine.Step(350);
        Assert.Equal(50 * 0.08f, body.position.x, 3);
        Assert.False(script.animator.GetBool("moving"));
        Engine.Step(150);
        Assert.Equal(200 * 0.08f, body.position.x, 3);
        Assert.Equal(0f, body.position.y);
        Engine.Step(50);
        Assert.Equal(250 * 0.08f, body.position.x, 3);
        Assert.True(body.position.y > 0f);
        Assert.True(script.animator.GetBool("moving"));
        Engine.Step(10);
        Assert.Equal(250 * 0.08f, body.position.x, 3);
        Assert.False(script.animator.GetBool("moving"));
    }

    [Fact]
    public void AutomovimentoWalksAlongItsDirection()
    {
        GameObject walker = new GameObject("walker");
        Animator animator = walker.AddComponent<Animator>();
        walker.AddComponent<automovimento>().userDirection = new Vector3(0f, 1f, 0f);

        // 50 frames at 0.08 make 4 units along y; x stays exactly 0 because the direction has no x
        // part.
        Engine.Step(50);
        Assert.Equal(4f, walker.transform.position.y, 3);
        Assert.Equal(0f, walker.transform.position.x);
        Assert.True(animator.GetBool("moving"));
    }

    [Fact]
    public void CambiaScenaAutFiresEndAfterAspeThenLoadsTheScene()
    {
        cambiaScenaAut change = Add<cambiaScenaAut>();
        change.transitionAnim = Add<Animator>("fade");
        change.sceneNum = 3;
        change.aspe = 0.5f;

        // With aspe at 0.5, the fade fires between frame 20 (0.4 s) and frame 30 (0.6 s).
        Engine.Step(20);
        Assert.False(change.transitionAnim.GetBool("end"));
        Engine.Step(10);
        Assert.True(change.transitionAnim.GetBool("end"));
        // The fade takes the trigger once; it isn't fired again.
        change.transitionAnim.SetBool("end", false);
        Engine.Step();
        Assert.False(change.transitionAnim.GetBool("end"));
        // The load comes between frame 96 (1.92 s) and frame 106 (2.12 s), about 1.5 s after the
        // fade.
        Engine.Step(65);
        Assert.Equal(-1, SceneManager.loadedScene);
        Engine.Step(10);
        Assert.Equal(3, SceneManager.loadedScene);
    }

    [Fact]
    public void ChiudiGiocoQuitsTheApplication()
    {
        // Quit only sets quitRequested, which Reset clears.
        Add<chiudiGioco>().doExitGame();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void CollisionBubbleShowsForThePlayerAndHidesHalfASecondAfterItLeaves()
    {
        collisionBubble bubble = Add<collisionBubble>("sign");
        bubble.animator = Add<Animator>("bubble");
        Collider2D player = Player();

        Enter(bubble, player);
        Engine.Step();
        Assert.True(bubble.animator.GetBool("esci"));
        bubble.gameObject.SendMessage("OnTriggerExit2D", player);
        // After the exit the bubble is still shown at 0.4 s and gone by 0.6 s, which brackets the
        // half second.
        Engine.Step(20);
        Assert.True(bubble.animator.GetBool("esci"));
        Engine.Step(10);
        Assert.False(bubble.animator.GetBool("esci"));
    }

    [Fact]
    public void ElabClickSendsTheWalkerAlongPosi()
    {
        elab button = Add<elab>();
        button.cambio = Walker();
        button.animator = Add<Animator>();
        button.posi = new Vector3(0f, 1f, 0f);

        Click(button);
        Assert.Equal(button.posi, button.cambio.userDirection);
        Assert.True(button.animator.GetBool("moving"));
    }

    [Fact]
    public void ElabpctoMovesGiocatoreAtFiveUnitsASecond()
    {
        elabpcto script = Add<elabpcto>();
        script.animator = Add<Animator>();
        script.giocatore = new GameObject("giocatore");

        // The giocatore object moves 5 units in 50 frames, which is 0.1 a frame.
        Engine.Step(50);
        Assert.Equal(5f, script.giocatore.transform.position.x, 3);
        Assert.True(script.animator.GetBool("moving"));
    }

    [Fact]
    public void EnterSceneTransitionLoadsTheScene1point5SecondsAfterThePlayerEnters()
    {
        enterSceneTransition door = Add<enterSceneTransition>("door");
        door.transitionAnim = Add<Animator>("fade");
        door.sceneNum = 1;
        Engine.Step();

        // The timing matches the switcher's: the entry at 0.02 s, then the load between 1.42 s and
        // 1.62 s.
        Enter(door, Player());
        Assert.True(door.transitionAnim.GetBool("end"));
        Engine.Step(70);
        Assert.Equal(-1, SceneManager.loadedScene);
        Engine.Step(10);
        Assert.Equal(1, SceneManager.loadedScene);
    }

    [Fact]
    public void FormuleClickFiresClick()
    {
        formule script = Add<formule>();
        script.formuleAnim = Add<Animator>();

        Click(script);
        Assert.True(script.formuleAnim.GetBool("click"));
    }

    [Fact]
    public void GiunglaSendsTheWalkerAlongPosi1OnACollisionAndPosi2OnAClick()
    {
        GameObject banner = new GameObject("banner");
        Animator animator = banner.AddComponent<Animator>();
        giunglaComePCTO script = banner.AddComponent<giunglaComePCTO>();
        script.cambio = Walker();
        script.posi1 = new Vector3(0f, 1f, 0f);
        script.posi2 = new Vector3(0f, -1f, 0f);
        Engine.Step();

        // OnCollisionEnter2D is sent the other collider itself.
        banner.SendMessage("OnCollisionEnter2D", Add<Collider2D>());
        Assert.Equal(script.posi1, script.cambio.userDirection);
        Click(script);
        // sparisci is read from the Animator on the script's own object, added before the script.
        Assert.True(animator.GetBool("sparisci"));
        Assert.Equal(script.posi2, script.cambio.userDirection);
    }

    [Fact]
    public void MainMenuWalkerFollowsDxSxAndFermoOnly()
    {
        mainMenuCiRiproviamo walker = Walker();
        // A scale of 2 shows that turning keeps the size and flips only the sign.
        walker.transform.localScale = new Vector3(2f, 2f, 1f);
        walker.dx = Vector3.right;
        walker.sx = new Vector3(-1f, 0f, 0f);
        walker.userDirection = walker.dx;
        Animator animator = walker.GetComponent<Animator>();

        Engine.Step(50);
        // 50 frames at 0.08 move the walker 4 units right.
        Assert.Equal(4f, walker.transform.position.x, 3);
        Assert.Equal(2f, walker.transform.localScale.x);
        Assert.True(animator.GetBool("moving"));

        walker.userDirection = walker.sx;
        Engine.Step(25);
        // 25 frames back along sx take 2 units off, leaving x = 2.
        Assert.Equal(2f, walker.transform.position.x, 3);
        Assert.Equal(-2f, walker.transform.localScale.x);

        walker.userDirection = walker.fermo;
        Engine.Step();
        Assert.False(animator.GetBool("moving"));

        Vector3 stopped = walker.transform.position;
        // A direction that is none of dx, sx or fermo neither moves the walker, turns it nor
        // animates it.
        walker.userDirection = new Vector3(0f, 1f, 0f);
        Engine.Step(25);
        Assert.Equal(stopped, walker.transform.position);
        Assert.Equal(-2f, walker.transform.localScale.x);
        Assert.False(animator.GetBool("moving"));
    }

    [Fact]
    public void MappaOttieniShowsTheMapAndTurnsTheWalkerToPosi2FiveSecondsLater()
    {
        mappaOttieni map = Add<mappaOttieni>("map");
        map.animator = Add<Animator>();
        map.animator2 = Add<Animator>();
        map.cambio = Walker();
        map.posi = new Vector3(0f, 1f, 0f);
        map.posi2 = new Vector3(0f, -1f, 0f);

        Enter(map, Player());
        Engine.Step();
        Assert.True(map.animator.GetBool("mappa"));
        Assert.True(map.animator2.GetBool("banner"));
        Assert.Equal(map.posi, map.cambio.userDirection);
        // The walker turns to posi2 between frame 241 (4.82 s) and frame 261 (5.22 s), which
        // brackets five seconds.
        Engine.Step(240);
        Assert.Equal(map.posi, map.cambio.userDirection);
        Engine.Step(20);
        Assert.Equal(map.posi2, map.cambio.userDirection);
        Assert.False(map.playerInRange);
        // Once changed, the direction is left to others.
        map.cambio.userDirection = Vector3.right;
        Engine.Step();
        Assert.Equal(Vector3.right, map.cambio.userDirection);
    }

    [Fact]
    public void PausaSpaceStopsWalkersAndSpaceAgainResumes()
    {
        Add<pausa>();
        GameObject walker = new GameObject("walker");
        walker.AddComponent<Animator>();
        walker.AddComponent<automovimento>();
        // This frame runs every Start before any key is pressed.
        Engine.Step();

        // GetKeyDown(KeyCode.Space) matches a press by the key's name.
        Input.Press("Space");
        Engine.Step();
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0f, Time.fixedDeltaTime);
        float x = walker.transform.position.x;
        // With timeScale 0, Step sets deltaTime to 0 and skips FixedUpdate and Simulate, but it
        // still runs Update, so the next press is still seen.
        Engine.Step(10);
        Assert.Equal(x, walker.transform.position.x);

        Input.Press("Space");
        Engine.Step();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0.02f, Time.fixedDeltaTime);
        Engine.Step(10);
        Assert.True(walker.transform.position.x > x);
    }

    [Fact]
    public void PausaclicClickPausesAndASecondClickResumes()
    {
        pausaclic pause = Add<pausaclic>();
        Engine.Step();

        // Each click toggles the pause at once, with no frame needed.
        Click(pause);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0f, Time.fixedDeltaTime);
        Click(pause);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0.02f, Time.fixedDeltaTime);
    }

    [Fact]
    public void Pcto1ClickSendsTheWalkerAlongPosi()
    {
        pcto1 button = Add<pcto1>();
        button.cambio = Walker();
        button.animator = Add<Animator>();
        button.posi = new Vector3(0f, 1f, 0f);

        Click(button);
        Assert.Equal(button.posi, button.cambio.userDirection);
        Assert.True(button.animator.GetBool("moving"));
    }

    [Fact]
    public void SaltaBannerClickMakesTheCharacterJumpThenSendsTheWalkerAlongPosi1()
    {
        GameObject character = new GameObject("character");
        character.AddComponent<Rigidbody2D>();
        saltaBanner banner = Add<saltaBanner>("banner");
        banner.controller = character.AddComponent<CharacterController2D>();
        banner.cambio = Walker();
        banner.posi1 = new Vector3(0f, 1f, 0f);
        // This frame runs the controller's Start, which caches the Rigidbody2D that the jump
        // pushes; a click before it would find that field unset.
        Engine.Step();

        Click(banner);
        Engine.Step(5);
        // The 8 units/s impulse lifts the body within five frames.
        Assert.True(character.transform.position.y > 0f);
        Assert.Equal(banner.posi1, banner.cambio.userDirection);
    }

    [Fact]
    public void SlideprezTurnsOnForThePlayer()
    {
        slideprez slide = Add<slideprez>();
        slide.animator = Add<Animator>();

        Enter(slide, Player());
        Engine.Step();
        Assert.True(slide.animator.GetBool("attivo"));
    }

    [Fact]
    public void VillaggioCiSiamoQuasiForcesTrigFalseOnceAnyColliderEnters()
    {
        villaggioCiSiamoQuasi village = Add<villaggioCiSiamoQuasi>();
        village.animator = Add<Animator>();
        village.trig = "porta";
        village.animator.SetBool("porta", true);
        // porta, set true and left for a frame, stays true, so nothing forces it before an entry.
        Engine.Step();
        Assert.True(village.animator.GetBool("porta"));

        Enter(village, Add<Collider2D>("rock"));
        Engine.Step();
        Assert.False(village.animator.GetBool("porta"));
        // Once it is set true again, the next frame clears it, so after the entry porta is forced
        // false on every frame.
        village.animator.SetBool("porta", true);
        Engine.Step();
        Assert.False(village.animator.GetBool("porta"));
    }

    [Fact]
    public void VillaggioForseAbbiamoRisoltoCountsEntriesOnlyWhileQuadratoIsEnabled()
    {
        villaggioForseAbbiamoRisolto village = Add<villaggioForseAbbiamoRisolto>();
        village.animator = Add<Animator>();
        village.trig = "porta";
        village.quadrato = Add<Collider2D>("quadrato");
        Collider2D player = Player();
        bool EnterAndRead()
        {
            // Each entry is followed by a frame before porta is read.
            Enter(village, player);
            Engine.Step();
            return village.animator.GetBool("porta");
        }

        Assert.True(EnterAndRead());
        // The first click disables quadrato and clears porta; after that, entries leave porta
        // false.
        Click(village);
        Engine.Step();
        Assert.False(village.animator.GetBool("porta"));
        Assert.False(village.quadrato.enabled);
        Assert.False(EnterAndRead());

        // A second click re-enables quadrato at once, and disabling it by hand has the same effect
        // as the click.
        Click(village);
        Assert.True(village.quadrato.enabled);
        Assert.True(EnterAndRead());
        village.quadrato.enabled = false;
        Assert.False(EnterAndRead());
    }

    [Fact]
    public void PlayerTriggersIgnoreOtherColliders()
    {
        collisionBubble bubble = Add<collisionBubble>();
        bubble.animator = Add<Animator>();
        enterSceneTransition door = Add<enterSceneTransition>();
        door.transitionAnim = Add<Animator>();
        mappaOttieni map = Add<mappaOttieni>();
        map.animator = Add<Animator>();
        map.cambio = Walker();
        map.posi = new Vector3(0f, 1f, 0f);
        slideprez slide = Add<slideprez>();
        slide.animator = Add<Animator>();
        // The rock keeps the default "Untagged" tag.
        Collider2D rock = Add<Collider2D>("rock");

        foreach (Component trigger in new Component[] { bubble, door, map, slide })
        {
            Enter(trigger, rock);
        }
        // 100 frames (2 s) outlast both the 1.5 s load delay and the half-second bubble delay, so
        // any delayed effect would have shown.
        Engine.Step(100);
        Assert.False(bubble.animator.GetBool("esci"));
        Assert.False(door.transitionAnim.GetBool("end"));
        Assert.Equal(-1, SceneManager.loadedScene);
        Assert.False(map.animator.GetBool("mappa"));
        // The walker keeps the direction it starts with.
        Assert.Equal(Vector3.right, map.cambio.userDirection);
        Assert.False(slide.animator.GetBool("attivo"));
    }
}
