using System.Collections.Generic;
using AC;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
	class CountedAction : AC.Action
	{
		public int runs;

		public override float Run()
		{
			runs++;
			return 0f;
		}
	}

	static GameObject NewObject(string name)
	{
		EngineHost.NewScene();
		return new GameObject(name);
	}

	[Fact]
	public void GameServiceSignsInAtStartAndTheActionReportsTheAchievementOfThePlatform()
	{
		// Sign-in state and reported progress are static and carry over from earlier tests, so
		// both start over here.
		Social.localUser.authenticated = false;
		Social.progress.Clear();
		NewObject("Connect").AddComponent<NativeFunctionsConnect>();
		EngineHost.RunFrames(1);
		Assert.True(Social.localUser.authenticated);
		ActionListAsset list = new ActionListAsset();
		list.actions.Add(new GC_Achievement_Action { identifier_iOS = "ios", identifier_Android = "android" });
		// WindowsEditor is expected to report nothing. iPhone should report the iOS id and Android
		// the Android id, each at 100 percent.
		foreach (RuntimePlatform platform in new[] { RuntimePlatform.WindowsEditor, RuntimePlatform.IPhonePlayer, RuntimePlatform.Android })
		{
			Application.platform = platform;
			AdvGame.RunActionListAsset(list);
		}
		Assert.Equal(new Dictionary<string, double> { { "ios", 100 }, { "android", 100 } }, Social.progress);
	}

	// A piece as the puzzle scene holds it: the parent moves and turns, the child takes the mouse.
	static PuzzlePieceHandler Piece(CountedAction action)
	{
		GameObject piece = new GameObject("Piece");
		piece.transform.parent = new GameObject("PieceParent").transform;
		piece.AddComponent<SpriteRenderer>();
		PuzzlePieceHandler handler = piece.AddComponent<PuzzlePieceHandler>();
		handler.goalX = 5;
		handler.goalY = 5;
		handler.pieceList = new ActionListAsset();
		handler.pieceList.actions.Add(action);
		return handler;
	}

	static void Drag(PuzzlePieceHandler piece, float x, float y)
	{
		// The press starts where the parent stands, so the parent is expected to end exactly on
		// the release point, as Drag(piece, 2, 3) giving (2, 3, 0) shows.
		Input.mousePosition = piece.transform.parent.position;
		piece.gameObject.SendMessage("OnMouseDown");
		EngineHost.RunFrames(30);
		Input.mousePosition = new Vector3(x, y, 0);
		piece.gameObject.SendMessage("OnMouseDrag");
		piece.gameObject.SendMessage("OnMouseUp");
		EngineHost.RunFrames(2);
	}

	static float Click(PuzzlePieceHandler piece)
	{
		piece.gameObject.SendMessage("OnMouseDown");
		EngineHost.RunFrames(1);
		piece.gameObject.SendMessage("OnMouseUp");
		EngineHost.RunFrames(10);
		// The angle is read ten frames after the release. eulerAngles reads back in 0..360, so a
		// full turn shows as 0.
		return piece.transform.parent.eulerAngles.z;
	}

	[Fact]
	public void PieceTurnsByClicksAndLocksOnItsGoalOnlyAtAngleZero()
	{
		EngineHost.NewScene();
		CountedAction action = new CountedAction();
		PuzzlePieceHandler piece = Piece(action);
		Drag(piece, 2, 3);
		Assert.Equal(new Vector3(2, 3, 0), piece.transform.parent.position);
		Assert.Equal(90, Click(piece));
		// Dropped within 0.05 of the goal (5, 5), the piece is expected to snap onto it with z
		// raised to 0.1. It should stay unlocked, because it still stands at 90 degrees.
		Drag(piece, 5.05f, 4.95f);
		Assert.Equal(new Vector3(5, 5, 0.1f), piece.transform.parent.position);
		Assert.True(piece.GetComponent<Collider2D>().enabled);
		Assert.Equal(0, action.runs);
		// Each click adds a quarter turn: 180, 270, then 360, read back as 0. At that point the
		// piece is expected to lock, with its collider off and sorting order -1, and to run its
		// list once within the next five frames.
		Assert.Equal(new[] { 180f, 270f, 0f }, new[] { Click(piece), Click(piece), Click(piece) });
		Assert.False(piece.GetComponent<Collider2D>().enabled);
		Assert.Equal(-1, piece.GetComponent<SpriteRenderer>().sortingOrder);
		EngineHost.RunFrames(5);
		Assert.Equal(1, action.runs);
	}

	[Fact]
	public void PuzzleStopsThePiecesWhileAPauseMenuIsOnAndAfterStopPuzzleAndLeavesLockedPiecesLocked()
	{
		EngineHost.NewScene();
		CountedAction action = new CountedAction();
		PuzzlePieceHandler piece = Piece(action);
		PuzzleHandler puzzle = new GameObject("Puzzle").AddComponent<PuzzleHandler>();
		puzzle.pieces = new[] { piece };
		// With a pause menu on, one frame lets the puzzle see it. The drag below must then leave
		// the parent at the origin.
		KickStarter.playerMenus.pauseMenuIsOn = true;
		EngineHost.RunFrames(1);
		Drag(piece, 1, 1);
		Assert.Equal(new Vector3(0, 0, 0), piece.transform.parent.position);
		KickStarter.playerMenus.pauseMenuIsOn = false;
		EngineHost.RunFrames(1);
		Drag(piece, 1, 1);
		Assert.Equal(new Vector3(1, 1, 0), piece.transform.parent.position);
		// After stopPuzzle, turning the pause menu on and off again must not bring the pieces
		// back. Only startPuzzle does that.
		puzzle.stopPuzzle();
		KickStarter.playerMenus.pauseMenuIsOn = true;
		EngineHost.RunFrames(1);
		KickStarter.playerMenus.pauseMenuIsOn = false;
		EngineHost.RunFrames(1);
		Drag(piece, 2, 2);
		Assert.Equal(new Vector3(1, 1, 0), piece.transform.parent.position);
		puzzle.startPuzzle();
		Drag(piece, 5, 5);
		Assert.Equal(new Vector3(5, 5, 0.1f), piece.transform.parent.position);
		// A second startPuzzle must neither unlock the piece nor run its list again, so runs stays
		// 1.
		puzzle.startPuzzle();
		EngineHost.RunFrames(1);
		Assert.Equal(1, action.runs);
	}

	[Fact]
	public void LifeBarLosesAFifthAndFillsUpToFull()
	{
		Slider slider = NewObject("LifePointsSlider").AddComponent<Slider>();
		slider.value = 1;
		GameObject life = new GameObject("LifePoints");
		life.AddComponent<HandleLifePoints>();
		life.SendMessage("PointDown");
		life.SendMessage("PointDown");
		// Each PointDown is expected to take 0.2, so 1 - 0.2 - 0.2 = 0.6. The value is compared to
		// 4 decimal places because of float rounding.
		Assert.Equal(0.6f, slider.value, 4);
		life.SendMessage("FullPoints");
		Assert.Equal(1f, slider.value);
	}

	[Fact]
	public void FaderFadesOutInHalfASecondInLongInTwoAndAHalfAndOffAtOnceAndALaterFadeTakesOver()
	{
		GameObject panel = NewObject("Panel");
		CanvasGroup group = panel.AddComponent<CanvasGroup>();
		panel.AddComponent<UIFader>();
		panel.SendMessage("StartFadeOut");
		// At 1/60 s a frame, 27 frames are 0.45 s, short of the half-second fade, and 31 frames
		// are one frame past it. The long fade in is checked the same way around 2.5 s, with 144
		// and 152 frames.
		EngineHost.RunFrames(27);
		Assert.True(group.alpha > 0);
		EngineHost.RunFrames(4);
		Assert.Equal(0f, group.alpha);
		panel.SendMessage("StartFadeInLong");
		EngineHost.RunFrames(144);
		Assert.True(group.alpha < 1);
		EngineHost.RunFrames(8);
		Assert.Equal(1f, group.alpha);
		panel.SendMessage("InstantOff");
		EngineHost.RunFrames(1);
		Assert.Equal(0f, group.alpha);
		// A fade out started ten frames into a fade in must take over and reach 0 within 31
		// frames.
		panel.SendMessage("StartFadeIn");
		EngineHost.RunFrames(10);
		panel.SendMessage("StartFadeOut");
		EngineHost.RunFrames(31);
		Assert.Equal(0f, group.alpha);
	}

	[Fact]
	public void ImageAlphaTurnsTransparentAndOpaque()
	{
		GameObject button = NewObject("Button");
		Image image = button.AddComponent<Image>();
		button.AddComponent<SetUI_ImageAlpha>();
		button.SendMessage("Transparent");
		Assert.Equal(new Color(1, 1, 1, 0.75f), image.color);
		button.SendMessage("Opaque");
		Assert.Equal(new Color(1, 1, 1, 1), image.color);
	}

	[Fact]
	public void DiaryHintsShowTheirPictures()
	{
		GameObject diary = NewObject("Diary");
		Image image = diary.AddComponent<Image>();
		diary.AddComponent<RiddleHelpChangeImages>();
		diary.SendMessage("Img01");
		Assert.Equal("loesung_start", image.sprite.name);
		diary.SendMessage("Img25");
		Assert.Equal("help_NoEntries", image.sprite.name);
	}

	[Fact]
	public void SpriteSortsUpAndDown()
	{
		GameObject sprite = NewObject("Sprite");
		SpriteRenderer renderer = sprite.AddComponent<SpriteRenderer>();
		sprite.AddComponent<SpriteSortingLayer>();
		sprite.SendMessage("SortUp");
		Assert.Equal(1, renderer.sortingOrder);
		sprite.SendMessage("SortDown");
		Assert.Equal(0, renderer.sortingOrder);
	}

	[Fact]
	public void StartSetsDragKeepsTheScreenOnAndKeepsTheObject()
	{
		GameObject keeper = NewObject("Keeper");
		Rigidbody body = keeper.AddComponent<Rigidbody>();
		keeper.AddComponent<setRigidDrag>();
		keeper.AddComponent<NoSleep>();
		keeper.AddComponent<NoDestroy>();
		GameObject turner = new GameObject("Turner");
		Rigidbody turning = turner.AddComponent<Rigidbody>();
		// Angular drag is expected to be 1 only where setAngularDrag is set. The other body keeps
		// the stub's default of 0.05, and both get drag 15.
		turner.AddComponent<setRigidDrag>().setAngularDrag = true;
		EngineHost.RunFrames(1);
		Assert.Equal((15f, 0.05f), (body.drag, body.angularDrag));
		Assert.Equal((15f, 1f), (turning.drag, turning.angularDrag));
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.True(keeper.keptAcrossLoads);
	}

	[Theory]
	[InlineData(SystemLanguage.German, new[] { true, false, false, false, false })]
	[InlineData(SystemLanguage.French, new[] { false, false, false, true, false })]
	[InlineData(SystemLanguage.English, new[] { false, false, false, false, false })]
	public void LanguageSignOfTheSystemLanguageIsShown(SystemLanguage language, bool[] shown)
	{
		Application.systemLanguage = language;
		GameObject signs = NewObject("Signs");
		// The object is inactive while the component is added, so Awake waits until the five sign
		// fields are set and SetActive(true) calls it.
		signs.SetActive(false);
		CheckSystemLanguage check = signs.AddComponent<CheckSystemLanguage>();
		MeshRenderer[] renderers = new MeshRenderer[5];
		for (int i = 0; i < 5; i++)
			renderers[i] = new GameObject("Sign" + i).AddComponent<MeshRenderer>();
		check.germanObj = renderers[0];
		check.russianObj = renderers[1];
		check.italianObj = renderers[2];
		check.frenchObj = renderers[3];
		check.polishObj = renderers[4];
		signs.SetActive(true);
		Assert.Equal(shown, System.Array.ConvertAll(renderers, renderer => renderer.enabled));
		// With no sign fields set, the script on an object of its own is expected to show that
		// object's renderer only for German.
		GameObject sign = new GameObject("Sign");
		MeshRenderer own = sign.AddComponent<MeshRenderer>();
		sign.AddComponent<CheckSystemLanguage>();
		Assert.Equal(language == SystemLanguage.German, own.enabled);
	}

	[Fact]
	public void WalkScenesOfLevels19And34LoadAndUnload()
	{
		string[] scenes = { "19_CapsizedBridge_NavMesh01", "19_CapsizedBridge_NavMesh02", "34_Ruins_Walkplane01", "34_Ruins_Walkplane02" };
		GameObject loader = NewObject("Loader");
		loader.AddComponent<LoadWalkMeshes>();
		Application.loadedLevels.Clear();
		foreach (string message in new[] { "LoadLevel19_NavMesh01", "LoadLevel19_NavMesh02", "LoadLevel34_NavMesh01", "LoadLevel34_NavMesh02" })
			loader.SendMessage(message);
		Assert.Equal(scenes, Application.loadedLevels);
		foreach (string message in new[] { "UnloadLevel19_NavMesh01", "UnloadLevel19_NavMesh02", "UnloadLevel34_NavMesh01", "UnloadLevel34_NavMesh02" })
			loader.SendMessage(message);
		Assert.Empty(Application.loadedLevels);
	}

	[Fact]
	public void LinksOpenTheirPages()
	{
		GameObject links = NewObject("Links");
		links.AddComponent<Open_URL>();
		Application.openedURLs.Clear();
		links.SendMessage("OpenFacebook");
		links.SendMessage("OpenForum");
		links.SendMessage("OpenPlayStore");
		Assert.Equal(new[] { "https://www.facebook.com/pages/Example-Studio/000000000000000?v=wall", "https://www.studio.example/en/contact/", "https://play.google.com/store/apps/details?id=com.example.game01" }, Application.openedURLs);
	}

	[Fact]
	public void QueuedMusicCrossfadesOnlyWithAFadeTimeAndItsCopyKeepsAllFields()
	{
		// A fade time of 0 is expected to give no crossfade. The copy made by the copy constructor
		// must compare equal to the original under Assert.Equal.
		Assert.False(new QueuedMusic(3, true, 0f, true).isCrossfade);
		QueuedMusic queued = new QueuedMusic(3, true, 1.5f, true);
		Assert.True(queued.isCrossfade);
		Assert.Equal(queued, new QueuedMusic(queued));
	}
}
