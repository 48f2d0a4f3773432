// The start: plays the engine's and the framework's part for one short run of the game's scripts.
using System;
using AC;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	static void Main()
	{
		// Each script's Awake runs as it is added. Start waits for the first of the three frames
		// run below, so CheckConnection is asked only after those frames.
		GameObject nativeManager = new GameObject("NativeManager");
		nativeManager.AddComponent<PCNativeManager>();
		nativeManager.AddComponent<NativeFunctionsConnect>();

		Slider slider = new GameObject("LifePointsSlider").AddComponent<Slider>();
		slider.value = 1;
		GameObject lifePoints = new GameObject("LifePoints");
		lifePoints.AddComponent<HandleLifePoints>();

		GameObject panel = new GameObject("Panel");
		CanvasGroup canvasGroup = panel.AddComponent<CanvasGroup>();
		panel.AddComponent<UIFader>();

		GameObject diary = new GameObject("Diary");
		Image diaryImage = diary.AddComponent<Image>();
		diary.AddComponent<RiddleHelpChangeImages>();

		GameObject piece = new GameObject("Piece");
		piece.transform.parent = new GameObject("PieceParent").transform;
		piece.AddComponent<SpriteRenderer>();
		PuzzlePieceHandler pieceHandler = piece.AddComponent<PuzzlePieceHandler>();
		// The goal lies where the mouse is released below. The stub camera maps a screen pixel to
		// the same world point, so (120, 80) lands on the goal.
		pieceHandler.goalX = 120;
		pieceHandler.goalY = 80;
		pieceHandler.pieceList = new ActionListAsset();
		// When the piece's list runs, this action reports the same id on either platform.
		pieceHandler.pieceList.actions.Add(new GC_Achievement_Action { identifier_iOS = "puzzle_solved", identifier_Android = "puzzle_solved" });
		new GameObject("Puzzle").AddComponent<PuzzleHandler>().pieces = new[] { pieceHandler };

		EngineHost.RunFrames(3);
		NativeManager.CheckConnection(online => Debug.Log("Online: " + online));

		lifePoints.SendMessage("PointDown");
		panel.SendMessage("StartFadeOut");
		diary.SendMessage("Img02");

		// The mouse is pressed, held for thirty frames, then dragged and released. This is the
		// same sequence as the tests' Drag helper.
		Input.mousePosition = new Vector3(0, 0, 0);
		piece.SendMessage("OnMouseDown");
		EngineHost.RunFrames(30);
		Input.mousePosition = new Vector3(120, 80, 0);
		piece.SendMessage("OnMouseDrag");
		piece.SendMessage("OnMouseUp");
		EngineHost.RunFrames(2);

		Console.WriteLine("Life points: " + slider.value);
		Console.WriteLine("Panel alpha: " + canvasGroup.alpha);
		Console.WriteLine("Diary sprite: " + diaryImage.sprite.name);
		// The piece is counted as locked when its collider is off, the sign the puzzle test checks
		// once a piece sits on its goal at angle zero.
		Console.WriteLine("Piece locked: " + !piece.GetComponent<Collider2D>().enabled);
	}
}
