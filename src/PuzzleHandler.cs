using UnityEngine;
using AC;

public class PuzzleHandler : MonoBehaviour
{

   	public bool pausePuzzle = false;
	private bool pauseGameplay = false;
	public PuzzlePieceHandler[] pieces;
	
    void Start()
    {
		// A destroyed object still finishes this Start, so the loops below can run on a null
		// array.
		if (pieces == null) DestroyImmediate(this.gameObject);
		
        if (pausePuzzle)
        {
			stopMoveable();
        }
    }
	
	void Update(){
		if (!pausePuzzle){ // if puzzle should isnt paused we allow to pause it 
			// The flag makes the pieces stop once per menu opening instead of every frame.
			if (!pauseGameplay && KickStarter.playerMenus.ArePauseMenusOn()){ // if game isnt paused but menu is paused game too
				stopMoveable();
			}
			// Resumes only if the puzzle itself was not stopped through stopPuzzle.
			if (pauseGameplay && !KickStarter.playerMenus.ArePauseMenusOn()){// if game is paused but no menu is paused start game again
				startMoveable();
			}
		}
	}

    public void startPuzzle()
    {
		pausePuzzle = false;
        startMoveable();

    }

    public void stopPuzzle()
    {
		pausePuzzle = true;
        stopMoveable();
    }

    void startMoveable()
    {
		pauseGameplay = false;
		for (int i = 0; i < pieces.Length; i++){
			pieces[i].startMoveable();
		}
    }

    void stopMoveable()
    {
		pauseGameplay = true;
		for (int i = 0; i < pieces.Length; i++){
			pieces[i].stopMoveable();
		}
    }

}
