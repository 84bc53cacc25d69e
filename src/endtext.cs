/*
 * Plays an end screen: pwn selects which page OnGUI draws, and a repeating nextpage call advances
 * it on a timer. Start also adds trophy 5202 through GJAPI and shows its unlock notification. Once
 * pwn passes 14, OnGUI raises isitover, Update starts a single 5.5-second wait, and after that any
 * key press loads scene 0. State is shared only through the fields, which are set in OnGUI and the
 * coroutine and read in Update.
 */
using UnityEngine;
using System.Collections;

public class endtext : MonoBehaviour {
public GUIStyle customButton;
public GUIStyle customButton2;
public GUIStyle customButton3;
/// <summary>
/// Page index read by OnGUI; it counts up without limit, and every value above 14 shows the closing
/// page.
/// </summary>
public int pwn;
/// <summary>
/// Set by waittoleave 5.5 seconds after the closing page appears; it gates both the prompt and the
/// key check.
/// </summary>
public bool readytoleave;
/// <summary>
/// Raised in OnGUI while drawing the closing page, not in Update, so it becomes true on the first
/// GUI pass after pwn exceeds 14.
/// </summary>
public bool isitover;
/// <summary>
/// Guard so Update starts waittoleave once; it moves from 0 to 1 and never back.
/// </summary>
public int onlydoitonce;

public void Start () {
// pwn is reset to 0 on the next line, so this increment has no lasting effect and the first page
// shown is pwn 0.
nextpage();
pwn = 0;
onlydoitonce = 0;
isitover = false;
readytoleave = false;
// The first advance comes at 11.7 seconds, then one every 5: pwn reaches n at 11.7 + (n - 1) * 5
// seconds, so page 15 appears at 81.7 seconds.
InvokeRepeating ("nextpage", 11.7f, 5);
GJAPI.Trophies.Add(5202);
GJAPIHelper.Trophies.ShowTrophyUnlockNotification(5202);
}

public void OnGUI () {
 // Every rect starts at the top-left with full width and differs only in height, so vertical text
 // placement comes from the styles' alignment; heights past 1.0 extend below the screen.
 Rect textActive = new Rect(0, 0, Screen.width,Screen.height*0.2f);

 Rect textActive2 = new Rect(0, 0, Screen.width,Screen.height);

 Rect textActive3 = new Rect(0, 0, Screen.width,Screen.height*0.6f);

 Rect textActive4 = new Rect(0, 0, Screen.width,Screen.height*0.7f);

 Rect textActive5 = new Rect(0, 0, Screen.width,Screen.height*1f);

 Rect textActive6 = new Rect(0, 0, Screen.width,Screen.height*1.3f);

 Rect textActive7 = new Rect(0, 0, Screen.width,Screen.height*1.6f);

 Rect textActive8 = new Rect(0, 0, Screen.width,Screen.height*1.9f);
 
// Each page is a separate if, and only one matches a given pwn; pages show in numeric order, so 13
// comes before 14 despite the order written here.
if (pwn == 0) {
	GUI.Label (textActive2, "You Escaped",customButton2);
}
if (pwn == 1) {
	GUI.Label (textActive4, "",customButton);
}
if (pwn == 2) {
	GUI.Label (textActive, "-CREDITS-",customButton2);
	GUI.Label (textActive4, "A welteVo Games Production", customButton);
	GUI.Label (textActive5, "Designed, Programmed, And Created", customButton);
	GUI.Label (textActive6, "By Alex Morgan", customButton);
	GUI.Label (textActive7, "", customButton);
	GUI.Label (textActive8, "Developed on the Unity 3d Game Engine", customButton);
}
if (pwn == 3) {
	GUI.Label (textActive, "Beta Testers",customButton2);
	GUI.Label (textActive4, "Alan B.", customButton);
	GUI.Label (textActive5, "Maria T.", customButton);
	GUI.Label (textActive6, "Owen P.", customButton);
	GUI.Label (textActive7, "Nina L.", customButton);
	GUI.Label (textActive8, "Victor H.", customButton);
}
if (pwn == 4) {
	GUI.Label (textActive, "Beta Testers",customButton2);
	GUI.Label (textActive4, "Rita M.", customButton);
	GUI.Label (textActive5, "Paul N. (BlockForge Builder)", customButton);
	GUI.Label (textActive6, "Hugo E. (Handle42)", customButton);
	GUI.Label (textActive7, "Ivan O.", customButton);
	GUI.Label (textActive8, "GamerTag77", customButton);
}
if (pwn == 5) {
	GUI.Label (textActive, "Sound Effects",customButton2);
	GUI.Label (textActive4, "Flashlight sound- http://bit.ly/1eACYd1", customButton);
	GUI.Label (textActive5, "Dark Ambience- http://bit.ly/1cNRWpm", customButton);
	GUI.Label (textActive6, "Sphere Ambience- http://bit.ly/18Ijyk3", customButton);
	GUI.Label (textActive7, "Low Grunt- http://bit.ly/1iegTBL", customButton);
	GUI.Label (textActive8, "CrowBar Effect- http://bit.ly/19b46e7", customButton);
}
if (pwn == 6) {
	GUI.Label (textActive, "Sound Effects",customButton2);
	GUI.Label (textActive4, "Spray Noise- http://bit.ly/1ciCuF3", customButton);
	GUI.Label (textActive5, "Breath Of Death- http://bit.ly/1ciCxRs", customButton);
	GUI.Label (textActive6, "Key Jingle- http://bit.ly/1ieh8wF", customButton);
	GUI.Label (textActive7, "HeartBeat- http://bit.ly/1kAlnC8", customButton);
	GUI.Label (textActive8, "Clock Tick- youtube.com/SoundMaker", customButton);
}
if (pwn == 7) {
	GUI.Label (textActive, "3d Models",customButton2);
	GUI.Label (textActive4, "Flashlight- http://bit.ly/Jlqx6a", customButton);
	GUI.Label (textActive5, "Ceiling Light- http://bit.ly/1kAtLSm", customButton);
	GUI.Label (textActive6, "Bed- http://bit.ly/J9yyM0", customButton);
	GUI.Label (textActive7, "Pillow- http://bit.ly/1jBNGlH", customButton);
	GUI.Label (textActive8, "Books- http://bit.ly/1jBO9EI", customButton);
}
if (pwn == 8) {
	GUI.Label (textActive, "3d Models",customButton2);
	GUI.Label (textActive4, "Brick & Columbs- http://bit.ly/1bmYqKN", customButton);
	GUI.Label (textActive5, "Fridge- http://bit.ly/JZRGgj", customButton);
	GUI.Label (textActive6, "USB Drive- http://bit.ly/1fW0ZIY", customButton);
	GUI.Label (textActive7, "Key #1- http://bit.ly/18Ipnh7", customButton);
	GUI.Label (textActive8, "Key #2- http://bit.ly/1dyQ7y3", customButton);
}
if (pwn == 9) {
	GUI.Label (textActive, "3d Models",customButton2);
	GUI.Label (textActive4, "Computer- http://bit.ly/JZSlhO", customButton);
	GUI.Label (textActive5, "Power Outlet- http://bit.ly/1hzSHXI", customButton);
	GUI.Label (textActive6, "Podium- http://bit.ly/1fW1GSp", customButton);
	GUI.Label (textActive7, "Fence- http://bit.ly/198UTji", customButton);
	GUI.Label (textActive8, "BasketBall- http://bit.ly/JWAzLU", customButton);
}
if (pwn == 10) {
	GUI.Label (textActive, "3d Models",customButton2);
	GUI.Label (textActive4, "BasketBall Net- http://bit.ly/1jBQpvq", customButton);
	GUI.Label (textActive5, "Kitchen Tools- http://bit.ly/198Ve5u", customButton);
	GUI.Label (textActive6, "Bench- http://bit.ly/1ayPYIZ", customButton);
	GUI.Label (textActive7, "Crowbar- http://bit.ly/1fC4Iun", customButton);
	GUI.Label (textActive8, "Chair- http://bit.ly/19J0pwN", customButton);
}
if (pwn == 11) {
	GUI.Label (textActive, "3d Models",customButton2);
	GUI.Label (textActive4, "Trash pile- http://bit.ly/1fC5Zl2", customButton);
	GUI.Label (textActive5, "Shanty Town Pack- http://bit.ly/1cO3QiU", customButton);
	GUI.Label (textActive6, "Clock- http://bit.ly/1dyTt4m", customButton);
	GUI.Label (textActive7, "Crate- http://bit.ly/1d4pbZ2", customButton);
	GUI.Label (textActive8, "Monster- http://bit.ly/1fC7H62", customButton);
}
if (pwn == 12) {
	GUI.Label (textActive, "Programs",customButton2);
	GUI.Label (textActive4, "Unity 3d- http://unity3d.com/unity", customButton);
	GUI.Label (textActive5, "QuickDecals- http://bit.ly/1c3jyFW", customButton);
	GUI.Label (textActive6, "Smart LOD- http://bit.ly/1ciVNhD", customButton);
	GUI.Label (textActive7, "FPS Control- http://fpscontrol.com/", customButton);
	GUI.Label (textActive8, "RAIN {Indie}- http://rivaltheory.com/rain/", customButton);
}
if (pwn == 14) {
	GUI.Label (textActive, "SPECIAL THANKS TO",customButton2);
	GUI.Label (textActive4, "The Tornado Twins", customButton);
	GUI.Label (textActive5, "Unity 3d Community", customButton);
	GUI.Label (textActive6, "The guy who created waffles", customButton);
	GUI.Label (textActive7, "Markiplier", customButton);
	GUI.Label (textActive8, "Quintin Terintino", customButton);
}
if (pwn == 13) {
	GUI.Label (textActive, "Unity Forum Members",customButton3);
	GUI.Label (textActive4, "ForumUserOne", customButton);
	GUI.Label (textActive5, "helper_42", customButton);
	GUI.Label (textActive6, "ForumHelper", customButton);
	GUI.Label (textActive7, "CodeAdvisor", customButton);
	GUI.Label (textActive8, "These guys helped me out alot!", customButton);
}
// Matches every pwn from 15 on, so the closing page stays up while nextpage keeps counting.
if (pwn > 14) {
	GUI.Label (textActive3, "Thanks for playing!",customButton3);
	isitover = true;
	GUI.Label (textActive5, "-welteVo (contact@studio.example)", customButton);
}
// The prompt appears only after the wait in waittoleave has finished.
if (isitover == true && readytoleave == true) {
	GUI.Label (textActive8, "Press Any Key To Continue", customButton);
}
}

public void nextpage () {
 pwn++;
}

public void Update () {
// isitover is set in OnGUI, which runs after Update, so this check first passes on the frame after
// the closing page was drawn.
if (isitover == true && onlydoitonce == 0) {
 StartCoroutine(waittoleave());
 onlydoitonce = 1;
}

// Input.anyKey is true while any key or mouse button is held, so the level loads on the first
// frame after the wait that sees one; scene 0 is the first scene in the build list.
if (readytoleave == true && isitover == true && Input.anyKey) {
 Application.LoadLevel(0);
}

}

public IEnumerator waittoleave () {
   yield return new WaitForSeconds (5.5f);
   readytoleave = true;
}
}
