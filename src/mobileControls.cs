/*
 * Lays out on-screen touch controls once at startup, and turns new touches on two of them into
 * scene loads. Start finds eight scene objects by name and scales reference sizes and positions,
 * laid out for a 1024 by 768 screen, to the current Screen.width and Screen.height. It writes the
 * results into each object's GUITexture pixelInset. Update then tests each new touch against the
 * undo and exit textures, which reloads the current level or loads level index 1. Update relies on
 * Start having filled the undo and exit fields first.
 */
using UnityEngine;
[System.Serializable]
public class mobileControls : MonoBehaviour {
	public GameObject bracke;
	public GameObject dpad;
	public GameObject throttle;
	public GameObject left;
	public GameObject right;
	public GameObject undo;
	public GameObject ollie;
	public GameObject exit;
	/// <summary>
	/// Reference values are pixels on a 1024 by 768 layout. Most widths and x values scale by
	/// Screen.width/1024, and heights and y values by Screen.height/768, with the exceptions noted
	/// in Start.
	/// </summary>
	int standardWidthSizeBrackeAndThrottle = 110;
	int standardHeightSizeThrottle = 120;
	int standardHeightSizeBracke = 120;
	int standardUndoSize = 95;
	float standardUndoYPos = 670.9f;
	float standardUndoXPos = 908.6f;
	int standardUpArrowYPos = 150;
	int standardUpArrowXPos = 90;
	float standardxPosBracke = 878.6f;
	float standardxPosThrottle = 878.6f;
	int standardyPosBracke = 150;
	int standardyPosThrottle = 20;
	int standardSizeArrows = 120;
	int standardSizeDpad = 300;
	int standardSizeDpady = 200;
	int standardxPosLeftArrows = 15;
	int standardxPosRightArrows = 170;
	int standardyPosArrows = 22;
	/// <summary>
	/// This field has no initializer, so it stays 0, and the dpad x derived from it is 0 on any
	/// screen.
	/// </summary>
	int standardxPosDpad;
	int standardyPosDpad = 200;
	/// <summary>
	/// These scaled results are filled in Start, and each is read only within Start.
	/// </summary>
	int ratioXsize;
	int ratioYsize;
	int ratioYsizeBrake;
	int ratioYposBrake;
	int rationXposThrottle;
	int rationXposBracke;
	int ratioSizeArrows;
	int ratioSizeDpad;
	int ratioSizeDpady;
	int rationYPosArrows;
	int rationXPosLeftArrow;
	int rationXPosRightArrow;
	int ratioYPositionUpArrow;
	int ratioXPositionUpArrow;
	int ratioYPositionDpad;
	int ratioXPositionDpad;
	int ratioYPosThrottle;
	int ratioUndoSize;
	int ratioUndoYPos;
	int ratioUndoXPos;
	// Use this for initialization
	public void Start () {
		// Find overwrites any inspector assignment. Every named object must exist and be active
		// with a GUITexture, or the GetComponent calls below throw on null.
		bracke = GameObject.Find("brake");
		dpad = GameObject.Find("dpad");
		throttle = GameObject.Find("throttle");
		left = GameObject.Find("left");
		right = GameObject.Find("right");
		undo = GameObject.Find("undo");
		ollie = GameObject.Find("ollie");
		exit = GameObject.Find("esc");
		
		// Integer math multiplies before dividing, and the division truncates. A 1280-wide screen
		// gives 1280*120/1024 = 150, and a 720-high screen gives an arrow y of 720*22/768 = 20.
		ratioSizeArrows = Screen.width * standardSizeArrows/1024;
		ratioSizeDpad = Screen.width * standardSizeDpad/1024;
		// Dpad height scales by width, not height, so the dpad keeps its 300:200 shape. It is 200
		// at 1024 wide and 250 at 1280.
		ratioSizeDpady = Screen.width * standardSizeDpady/1024;
		rationYPosArrows = Screen.height * standardyPosArrows/768;
		
		//posisiton bracke 
		ratioYposBrake = Screen.height * standardyPosBracke/768;
		
		ratioYPositionUpArrow = Screen.height * standardUpArrowYPos/768;
		ratioXPositionUpArrow = Screen.width * standardUpArrowXPos /1024;
		ratioYPosThrottle = Screen.height * standardyPosThrottle/768;
		
		// Undo size scales by height and is used for both width and height, so undo and exit stay
		// square: 95 at 768 high, 190 at 1536.
		ratioUndoSize = Screen.height * standardUndoSize/768;
		
		ratioXsize = Screen.width * standardWidthSizeBrackeAndThrottle/1024;
		ratioYsize = Screen.height * standardHeightSizeThrottle/768;
		ratioYsizeBrake = Screen.height * standardHeightSizeBracke/768;
		// The float reference makes the expression float, and the cast truncates: 1024 wide gives
		// 878, and 1280 wide gives 1098.25, which becomes 1098.
		rationXposThrottle = (int)(Screen.width * standardxPosThrottle/1024);
		rationXposBracke = (int)(Screen.width * standardxPosBracke/1024);
		
		rationXPosLeftArrow = Screen.width * standardxPosLeftArrows/1024;
		ratioXPositionDpad = Screen.width * standardxPosDpad/1024;
		ratioYPositionDpad = Screen.height * standardyPosDpad/768;
		rationXPosRightArrow = Screen.width * standardxPosRightArrows/1024;
		
		//throttle
		int tempXsize = ratioXsize;
		// pixelInset returns a Rect struct by value. C# does not allow setting one of its members
		// through the property directly, so each step reads a copy, changes it and assigns it
		// back.
		Rect tempR = throttle.GetComponent<GUITexture>().pixelInset;
		tempR.width = tempXsize;
		throttle.GetComponent<GUITexture>().pixelInset = tempR;

		// The 20 is added after scaling, so it stays a fixed 20 pixels on every screen: 140 at 768
		// high, 260 at 1536.
		int tempYsize = (ratioYsize + 20);
		tempR = throttle.GetComponent<GUITexture>().pixelInset;
		tempR.height = tempYsize;
		throttle.GetComponent<GUITexture>().pixelInset = tempR;
		

		int tempYPosThrottle = ratioYPosThrottle;
		tempR = throttle.GetComponent<GUITexture>().pixelInset;
		tempR.y = tempYPosThrottle;
		throttle.GetComponent<GUITexture>().pixelInset = tempR;
		
		//bracke
		int tempXsizebracke = ratioXsize;
		tempR = bracke.GetComponent<GUITexture>().pixelInset;
		tempR.width = tempXsizebracke;
		bracke.GetComponent<GUITexture>().pixelInset = tempR;
		
		int tempYsizebracke = (ratioYsizeBrake + 20);
		tempR = bracke.GetComponent<GUITexture>().pixelInset;
		tempR.height= tempYsizebracke;
		bracke.GetComponent<GUITexture>().pixelInset = tempR;
		
		// Throttle and brake use the same reference x of 878.6, so they share a column. They
		// differ only in y, which is 20 for throttle and 150 for brake at reference.
		int tempXPosThrottle = rationXposThrottle;
		tempR = throttle.GetComponent<GUITexture>().pixelInset;
		tempR.x = tempXPosThrottle;
		throttle.GetComponent<GUITexture>().pixelInset = tempR;
		
		int tempXPosBrack = rationXposBracke;
		tempR = bracke.GetComponent<GUITexture>().pixelInset;
		tempR.x = tempXPosBrack;
		bracke.GetComponent<GUITexture>().pixelInset = tempR;
		
		int tempYPosBracke = ratioYposBrake;
		tempR = bracke.GetComponent<GUITexture>().pixelInset;
		tempR.y = tempYPosBracke;
		bracke.GetComponent<GUITexture>().pixelInset = tempR;
		
		//arrows

		int tempWidthArrows = ratioSizeArrows;
		// Arrow width and height both scale by Screen.width, so the ollie, left and right buttons
		// stay square.
		tempR = ollie.GetComponent<GUITexture>().pixelInset;
		tempR.width = tempWidthArrows;
		ollie.GetComponent<GUITexture>().pixelInset = tempR;

		int tempHeightArrows = ratioSizeArrows;
		tempR = ollie.GetComponent<GUITexture>().pixelInset;
		tempR.height = tempHeightArrows;
		ollie.GetComponent<GUITexture>().pixelInset = tempR;
		//up arrow
		int tempXPositionUpArrow = ratioXPositionUpArrow;
		tempR = ollie.GetComponent<GUITexture>().pixelInset;
		tempR.x = tempXPositionUpArrow;
		ollie.GetComponent<GUITexture>().pixelInset= tempR;
		
		int tempYPositionUpArrow = ratioYPositionUpArrow;
		tempR = ollie.GetComponent<GUITexture>().pixelInset;
		tempR.y =tempYPositionUpArrow;
		ollie.GetComponent<GUITexture>().pixelInset = tempR;
		
		int tempWidthLeftarrows = ratioSizeArrows;
		tempR = left.GetComponent<GUITexture>().pixelInset;
		tempR.width = tempWidthLeftarrows;
		left.GetComponent<GUITexture>().pixelInset = tempR;
		
		int tempHeightLeftarrows = ratioSizeArrows;
		tempR = left.GetComponent<GUITexture>().pixelInset;
		tempR.height = tempHeightLeftarrows;
		left.GetComponent<GUITexture>().pixelInset = tempR;
		
		//dpad y size
		int tempHeightDpady = ratioSizeDpady;
		tempR = dpad.GetComponent<GUITexture>().pixelInset;
		tempR.height = tempHeightDpady;
		dpad.GetComponent<GUITexture>().pixelInset = tempR;
		
		//dpad
		int tempWithDpad = ratioSizeDpad;
		tempR = dpad.GetComponent<GUITexture>().pixelInset;
		tempR.width = tempWithDpad;
		dpad.GetComponent<GUITexture>().pixelInset = tempR;
		
		int tempWidthRightarrows = ratioSizeArrows;
		tempR = right.GetComponent<GUITexture>().pixelInset;
		tempR.width = tempWidthRightarrows;
		right.GetComponent<GUITexture>().pixelInset = tempR;
		
		int tempHeightRightarrows = ratioSizeArrows;
		tempR = right.GetComponent<GUITexture>().pixelInset;
		tempR.height = tempHeightRightarrows;
		right.GetComponent<GUITexture>().pixelInset = tempR;
		
		int tempXPosLeftarrows = rationXPosLeftArrow;
		tempR = left.GetComponent<GUITexture>().pixelInset;
		tempR.x = tempXPosLeftarrows;
		left.GetComponent<GUITexture>().pixelInset = tempR;
		
		//dpad position
		int tempXPosDpad = ratioXPositionDpad;
		tempR = dpad.GetComponent<GUITexture>().pixelInset;
		tempR.x = tempXPosDpad;
		dpad.GetComponent<GUITexture>().pixelInset= tempR;
		
		int tempXPosRightarrows = rationXPosRightArrow;
		tempR = right.GetComponent<GUITexture>().pixelInset;
		tempR.x = tempXPosRightarrows;
		right.GetComponent<GUITexture>().pixelInset = tempR;
		
		int tempYPosRightarrows = rationYPosArrows;
		tempR = right.GetComponent<GUITexture>().pixelInset;
		tempR.y = tempYPosRightarrows;
		right.GetComponent<GUITexture>().pixelInset = tempR;
		
		int tempYPosLeftarrows = rationYPosArrows;
		tempR = left.GetComponent<GUITexture>().pixelInset;
		tempR.y = tempYPosLeftarrows;
		left.GetComponent<GUITexture>().pixelInset = tempR;
		
		int tempYPosBottomarrows = rationYPosArrows;
		tempR = left.GetComponent<GUITexture>().pixelInset;
		tempR.y = tempYPosBottomarrows;
		left.GetComponent<GUITexture>().pixelInset = tempR;
		
		// The dpad's y comes from the arrows' value, 22 at reference, rather than from
		// ratioYPositionDpad.
		int tempYPosDpad = rationYPosArrows;
		tempR = dpad.GetComponent<GUITexture>().pixelInset;
		tempR.y = tempYPosDpad;
		dpad.GetComponent<GUITexture>().pixelInset = tempR;
		
		//undo and account
		int tempHeightUndo = ratioUndoSize;
		tempR = undo.GetComponent<GUITexture>().pixelInset;
		tempR.height = tempHeightUndo;
		undo.GetComponent<GUITexture>().pixelInset = tempR;
		
		int tempWidthUndo = ratioUndoSize;
		tempR = undo.GetComponent<GUITexture>().pixelInset;
		tempR.width = tempWidthUndo;
		undo.GetComponent<GUITexture>().pixelInset = tempR;

		//undo y
		ratioUndoYPos = (int)(Screen.height * standardUndoYPos/768);
		
		//undo x
		ratioUndoXPos = (int)(Screen.width * standardUndoXPos/1024);
		
		int tempXPosUndo = ratioUndoXPos;
		tempR = undo.GetComponent<GUITexture>().pixelInset;
		tempR.x = tempXPosUndo;
		undo.GetComponent<GUITexture>().pixelInset = tempR;
		
		int tempYPosUndo = ratioUndoYPos;
		tempR = undo.GetComponent<GUITexture>().pixelInset;
		tempR.y = tempYPosUndo;
		undo.GetComponent<GUITexture>().pixelInset = tempR;
		
		// Exit takes undo's y and square size. Its x is left unchanged, so it keeps whatever inset
		// x it already had.
		int tempYPosExit = ratioUndoYPos;
		tempR = exit.GetComponent<GUITexture>().pixelInset;
		tempR.y = tempYPosExit;
		exit.GetComponent<GUITexture>().pixelInset = tempR;	
		
		int tempHeightExit = ratioUndoSize;
		tempR = exit.GetComponent<GUITexture>().pixelInset;
		tempR.height = tempHeightExit;
		exit.GetComponent<GUITexture>().pixelInset = tempR;
		
		int tempWidthExit= ratioUndoSize;
		tempR = exit.GetComponent<GUITexture>().pixelInset;
		tempR.width = tempWidthExit;
		exit.GetComponent<GUITexture>().pixelInset = tempR;

	}
	
	// Update is called once per frame
	public void Update () {
	    // Runs each frame; only a touch's first frame (Began) asks for a load, so a finger held
	    // still on a button loads the level once.
	    foreach ( Touch touch in Input.touches ) {
		    if ( touch.phase == TouchPhase.Began ) {
			    // Reloads the currently loaded scene by its index.
			    if (undo.GetComponent<GUITexture>().HitTest(touch.position))    Application.LoadLevel(Application.loadedLevel);
			    // Loads build index 1. This check is separate from the undo check, so a touch
			    // inside both textures triggers both loads.
			    if (exit.GetComponent<GUITexture>().HitTest(touch.position))  Application.LoadLevel(1);
		    }
	    }
	}
}
