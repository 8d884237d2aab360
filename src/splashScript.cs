/*
 * Shows a splash screen and then loads sceneMain. Start applies the saved fullscreen and
 * resolution settings. Update fades a black overlay out over about one second. Once the fade is
 * done, a key, a click or more than five seconds since start begins the fade back to black. OnGUI
 * draws the picture under the overlay, shows a loading label near full black, and loads the scene
 * at full black.
 */
using UnityEngine;

[System.Serializable]
public class splashScript : MonoBehaviour {

public Texture2D[] bmpSplash;
public GUISkin guiSkinModular;
 
 private float fadeAlpha=1.0f;
 private bool fadeToDark=false;
    
  private float timer=0;
  private bool fullscreen;
  
public void Start()
{

	//fullscreen?

	if(PlayerPrefs.HasKey("fullscreen"))
	{
	int i = PlayerPrefs.GetInt("fullscreen");
	// Saved values other than 0 and 1 leave fullscreen at its default of false.
	if(i==0) fullscreen=false;
	if(i==1) fullscreen=true;
	}
	else
	{
	fullscreen=true;
	}


	//resolution
if(PlayerPrefs.HasKey("screenX"))
{
int x = PlayerPrefs.GetInt("screenX");
int y = PlayerPrefs.GetInt("screenY");
Screen.SetResolution(x, y, fullscreen);
}
else
{
// Without a saved size, 1024 by 768 windowed is used, and the fullscreen setting is ignored.
Screen.SetResolution(1024, 768, false); //default setting
}
	
	
}

public void Update () {

timer+=Time.deltaTime;


	if(fadeToDark==false && fadeAlpha>0.0f)
 {
 fadeAlpha-=Time.deltaTime*(1f);
 }
 
 	if(fadeToDark==true && fadeAlpha<1.0f)
 {
 fadeAlpha+=Time.deltaTime*(1f);
 }
 
 
 // Clamping makes the exact comparisons with 0 and 1 below reachable despite overshoot from
 // deltaTime steps.
 if(fadeAlpha<0) fadeAlpha=0;
 if(fadeAlpha>1) fadeAlpha=1;
	
 if(fadeAlpha==0 && fadeToDark==false)
 {
 	// timer counts from Start, so the five seconds include the one-second fade-in.
 	if(Input.anyKey || Input.GetMouseButton(0) || timer>5f)
 	{
 	fadeToDark=true;
 	}
 }

}

 
 
public void OnGUI()
{
  
 SetColor(Color.white);
 RenderPic(new Rect(0, 0, Screen.width, Screen.height), bmpSplash[0]);
 
 // The same texture tinted black with alpha fadeAlpha acts as the fade overlay: fully black at 1
 // and invisible at 0.
 SetColor(new Color(0, 0, 0, fadeAlpha));
 RenderPic(new Rect(0, 0, Screen.width, Screen.height), bmpSplash[0]);
 
 SetColor(Color.white);
 if(fadeToDark==true && fadeAlpha>=0.9f)
 {
 TextCenter(new Rect(0, Screen.height-30, Screen.width, 30), "Loading...", 22, false, Color.white, Color.white);
 }
 
  if(fadeToDark==true && fadeAlpha>=1f)
 {
 Application.LoadLevel("sceneMain");
 }
}

public void RenderPic(Rect r, Texture2D bmp)
{
 GUI.DrawTexture(r, bmp, ScaleMode.StretchToFill, true, 0);
}

public void SetColor(Color c)
{
GUI.contentColor = c;
GUI.color = c;
}

public void TextCenter(Rect r, string c, float size, bool outline, Color color, Color colorOutline)
{
GUI.skin = guiSkinModular;

GUI.skin.label.alignment = TextAnchor.MiddleCenter;
GUI.skin.label.fontSize = (int)size;

GUI.skin.label.normal.textColor = colorOutline;

if(outline==true)
{
// With outline, four copies offset by one pixel diagonally are drawn in colorOutline before the
// main text in color.
int lx = 1;

 GUI.Label(new Rect(r.x-lx, r.y-lx, r.width, r.height), c);
 GUI.Label(new Rect(r.x+lx, r.y-lx, r.width, r.height), c);
 GUI.Label(new Rect(r.x-lx, r.y+lx, r.width, r.height), c);
 GUI.Label(new Rect(r.x+lx, r.y+lx, r.width, r.height), c);
}

GUI.skin.label.normal.textColor = color;
GUI.Label(new Rect(r.x, r.y, r.width, r.height), c);
}
}
