/*
 * Immediate-mode drawing helpers for text, boxes and buttons built on Unity's GUI class. Each
 * helper assigns GUI.skin, usually mS_.guiSkinModular, then changes that shared skin's label, box
 * or button style (alignment, font size, colours, backgrounds, borders) before drawing. Those
 * settings persist into later calls that do not set them again. Text helpers can draw a one-pixel
 * outline from four offset labels under the main label. Buttons play "Blob" and return true when
 * clicked, and the quad variants scale around their centre by mS_.quadScale.
 */
using System;
using UnityEngine;

[Serializable]
public class guiScript : MonoBehaviour {
	mainScript mS_;
	public void Start () {
		// mS_ is taken from the same GameObject. Every helper except RenderPic dereferences it, so
		// they work only after Start has run.
		mS_ = (mainScript)GetComponent (typeof(mainScript));
	}
	
	
	public void RenderPic(Rect r, Texture2D bmp) {
		// The texture is stretched to fill r with alpha blending. An aspect of 0 keeps the
		// texture's own ratio as the reference.
		GUI.DrawTexture(r, bmp, ScaleMode.StretchToFill, true, 0);
	}
	
	public int Slider(Rect r, int i, int min, int max) {
		GUI.skin=mS_.guiSkins[0];
		// HorizontalSlider returns a float, and the cast truncates toward zero, so a drag to 3.7
		// yields 3.
		i = (int)GUI.HorizontalSlider(r, i, min, max);
		return i;
	}

	public void TextRight(Rect r, string c, int size, bool outline, Color color, Color colorOutline) {
		GUI.skin=mS_.guiSkinModular; 
		GUI.skin.label.alignment = TextAnchor.MiddleRight;
		GUI.skin.label.fontSize = size;
		// The outline colour is set first because the four offset labels use whatever textColor is
		// current. The main colour is applied only for the final label.
		GUI.skin.label.normal.textColor = colorOutline;
		if (outline == true) {//schwarzes Outline
			int d = 1;
		    // The copies sit one pixel off on both axes at each diagonal. The main label is drawn
		    // last, so it lies on top of them.
		    GUI.Label(new Rect(r.x - d, r.y - d, r.width, r.height), c);		    
			GUI.Label(new Rect(r.x + d, r.y - d, r.width, r.height), c );						
			GUI.Label(new Rect(r.x - d, r.y + d, r.width, r.height), c );			
			GUI.Label(new Rect(r.x + d, r.y + d, r.width, r.height), c );						
		}
		GUI.skin.label.normal.textColor = color;
		GUI.Label(new Rect(r.x, r.y, r.width, r.height), c);
	}
	
	public void TextUpper(Rect r, string c, int size, bool outline, Color color, Color colorOutline) {
		GUI.skin=mS_.guiSkinModular;
		// Works the same as Text, but anchors the label to the upper left.
		GUI.skin.label.alignment = TextAnchor.UpperLeft;
		GUI.skin.label.fontSize = size;
		GUI.skin.label.normal.textColor = colorOutline;
		if (outline == true) {//schwarzes Outline
			int d = 1;
		    GUI.Label(new Rect(r.x - d, r.y - d, r.width, r.height), c);		    
			GUI.Label(new Rect(r.x + d, r.y - d, r.width, r.height), c );						
			GUI.Label(new Rect(r.x - d, r.y + d, r.width, r.height), c );			
			GUI.Label(new Rect(r.x + d, r.y + d, r.width, r.height), c );						
		}		
		GUI.skin.label.normal.textColor = color;
		GUI.Label(new Rect(r.x, r.y, r.width, r.height), c);
	}
	
	public void Text(Rect r, string c, int size, bool outline, Color color, Color colorOutline) {
		GUI.skin=mS_.guiSkinModular;
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		GUI.skin.label.fontSize = size;
		GUI.skin.label.normal.textColor = colorOutline;
		if (outline == true) {//schwarzes Outline
			int d = 1;
		    GUI.Label(new Rect(r.x - d, r.y - d, r.width, r.height), c);		    
			GUI.Label(new Rect(r.x + d, r.y - d, r.width, r.height), c );						
			GUI.Label(new Rect(r.x - d, r.y + d, r.width, r.height), c );			
			GUI.Label(new Rect(r.x + d, r.y + d, r.width, r.height), c );						
		}		
		GUI.skin.label.normal.textColor = color;
		GUI.Label(new Rect(r.x, r.y, r.width, r.height), c);
	}

	public void TextAlign(Rect r, string c, int size, bool outline, Color color, Color colorOutline, TextAnchor align) {
		GUI.skin=mS_.guiSkinModular;
		// Works the same as the other text helpers, but the caller chooses the anchor.
		GUI.skin.label.alignment = align;
		GUI.skin.label.fontSize = size;
		GUI.skin.label.normal.textColor = colorOutline;
		if (outline == true) {//schwarzes Outline
			int d = 1;
		    GUI.Label(new Rect(r.x - d, r.y - d, r.width, r.height), c);		    
			GUI.Label(new Rect(r.x + d, r.y - d, r.width, r.height), c );						
			GUI.Label(new Rect(r.x - d, r.y + d, r.width, r.height), c );			
			GUI.Label(new Rect(r.x + d, r.y + d, r.width, r.height), c );						
		}		
		GUI.skin.label.normal.textColor = color;
		GUI.Label(new Rect(r.x, r.y, r.width, r.height), c);
	}

	public void TextCenter(Rect r, string c, float size, bool outline, Color color, Color colorOutline) {
		GUI.skin=mS_.guiSkinModular;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		// The float size is truncated, so 14.9 becomes font size 14.
		GUI.skin.label.fontSize = (int)size;
		GUI.skin.label.normal.textColor = colorOutline;
		if (outline == true) {//schwarzes Outline
			int d = 1;
		    GUI.Label(new Rect(r.x - d, r.y - d, r.width, r.height), c);		    
			GUI.Label(new Rect(r.x + d, r.y - d, r.width, r.height), c );						
			GUI.Label(new Rect(r.x - d, r.y + d, r.width, r.height), c );			
			GUI.Label(new Rect(r.x + d, r.y + d, r.width, r.height), c );						
		}		
		GUI.skin.label.normal.textColor = color;
		GUI.Label(new Rect(r.x, r.y, r.width, r.height), c);
	}
//-----LEISTEN-------------------
	public void BoxBorder(Rect r, Texture2D bmpNormal, int border) {
		// All four border slices get the same width. The changed box style stays on the shared
		// skin afterwards.
		GUI.skin=mS_.guiSkinModular;
		GUI.skin.box.normal.background = bmpNormal;
		GUI.skin.box.border.left = border;
		GUI.skin.box.border.right = border;
		GUI.skin.box.border.top = border;
		GUI.skin.box.border.bottom = border;
		GUI.Box (r, string.Empty);
	}
			
	public void Box(Rect r, Texture2D bmpNormal) {
		GUI.skin=mS_.guiSkinModular;
		GUI.skin.box.normal.background = bmpNormal;
		// The fixed borders are 8 on the left and top and 15 on the right and bottom, replacing
		// whatever BoxBorder left behind.
		GUI.skin.box.border.left = 8;
		GUI.skin.box.border.right = 15;
		GUI.skin.box.border.top = 8;
		GUI.skin.box.border.bottom = 15;
		GUI.Box (r, string.Empty);
	}
//-----BUTTONS-------------------
	public bool ButtonBMP(Rect r, string hint, Texture2D bmpNormal, Texture2D bmpPressed, Texture2D picture) {
		GUI.skin = mS_.guiSkinModular; 
		GUI.skin.button.normal.background = bmpNormal;
		GUI.skin.button.active.background = bmpPressed;
		Rect r2 = r;
		// The button is scaled about the centre of r. For a 100x100 r at (0,0) with quadScale 0.5,
		// it becomes 50x50 at (25,25).
		r2.width *= mS_.quadScale;
		r2.height *= mS_.quadScale;
		r2.x = r.x + r.width * 0.5f - r2.width * 0.5f;
		r2.y = r.y + r.height * 0.5f - r2.height * 0.5f;
		// The 20-pixel minimum is applied after centring, so enlarging grows right and down. With
		// quadScale 0.1 the button is 10x10 at (45,45), then 20x20 at (45,45).
		if (r2.width < 20) r2.width = 20;
		if (r2.height < 20) r2.height = 20;
		
		if (GUI.Button(r2, new GUIContent(picture, hint))) {
			mS_.PlaySound("Blob");
			return true;
		}
		else return false;
	}	
	
	public bool ButtonColor(Rect r, string c, string hint, Texture2D bmpNormal, Texture2D bmpPressed, int textSize, Color color) {
		GUI.skin = mS_.guiSkinModular; 
		GUI.skin.button.normal.background = bmpNormal;
		GUI.skin.button.active.background = bmpPressed;

		// The caption is drawn only on frames where the button reports no click.
		if (GUI.Button(r, new GUIContent(string.Empty, hint))) {
			mS_.PlaySound("Blob");
			return true;
		}
		else {			
			TextCenter(r, c, textSize, false, color, color);
			return false;
		}
	
	}
	
	public bool ButtonBorder(Rect r, string c, string hint, Texture2D bmpNormal, Texture2D bmpPressed, int textSize, int border) {
		bool pressed = false;
		GUI.skin = mS_.guiSkinModular; 
		// guiSkinModular is the skin just assigned to GUI.skin, so these border values apply to
		// this button.
		mS_.guiSkinModular.button.border.left = border;
		mS_.guiSkinModular.button.border.right = border;
		mS_.guiSkinModular.button.border.top = border;
		mS_.guiSkinModular.button.border.bottom = border;
		
		GUI.skin.button.normal.background = bmpNormal;
		GUI.skin.button.active.background = bmpPressed;

		if (GUI.Button(r, new GUIContent(string.Empty, hint))) {
			mS_.PlaySound("Blob");
			pressed = true;
		}

		// Afterwards all four borders are set to 10, so later buttons see 10 whatever they held
		// before.
		mS_.guiSkinModular.button.border.left=10;
		mS_.guiSkinModular.button.border.right=10;
		mS_.guiSkinModular.button.border.top=10;
		mS_.guiSkinModular.button.border.bottom=10;


		// The caption is always drawn in black, whether or not the button was pressed.
		TextCenter(r, c, textSize, false, Color.black, Color.black);
		return pressed;				
	}

	
	public bool Button(Rect r, string c, string hint, Texture2D bmpNormal, Texture2D bmpPressed, int textSize) {
		GUI.skin = mS_.guiSkinModular; 
		GUI.skin.button.normal.background = bmpNormal;
		GUI.skin.button.active.background = bmpPressed;

		if (GUI.Button(r, new GUIContent(string.Empty, hint))) {
			mS_.PlaySound("Blob");
			return true;
		}
		else {			
			TextCenter(r, c, textSize, false, Color.black, Color.black);
			return false;
		}
	}
	
	public bool ButtonQuadCB(Rect r, string c, string hint, Texture2D bmpNormal, Texture2D bmpPressed, int textSize, Texture2D icon, bool check) {
		bmpNormal = mS_.bmpTextures[106];//auswahl-cb-quad false
		bmpPressed = mS_.bmpTextures[107];//auswahl-cb-quad true
		bool pressed = false;
		GUI.skin = mS_.guiSkinModular; 
		GUI.skin.button.normal.background = bmpNormal;
		// The Unity object test falls back to bmpTextures[31] when the pressed texture is missing
		// or destroyed.
		if (bmpPressed)
		GUI.skin.button.active.background = bmpPressed;
		else 
		GUI.skin.button.active.background = mS_.bmpTextures[31];//auswahl-mouse-over.png

		// Centring matches ButtonBMP but has no 20-pixel minimum.
		Rect r2 = r;
		r2.width *= mS_.quadScale;
		r2.height *= mS_.quadScale;
		r2.x = r.x + r.width * 0.5f - r2.width * 0.5f;
		r2.y = r.y + r.height * 0.5f - r2.height * 0.5f;

		if (GUI.Button(r2, new GUIContent(string.Empty, hint))) {
			pressed = true;
			mS_.PlaySound("Blob");
		}
		// Below quadScale 0.9 the button is drawn and may play "Blob", but it returns false and
		// skips the icon, tick and caption.
		if (mS_.quadScale >= 0.9f) {
			if (icon)
			RenderPic(new Rect(r.x + 30, r.y + 20, r.width - 60, r.height - 60), icon);			
			// A 20x20 indicator sits 28 pixels in from the right edge and 6 down, and its texture
			// is chosen by check.
			if (check == true) RenderPic(new Rect(r.x + r.width - 28, r.y + 6, 20, 20), mS_.bmpTextures[47]);//check.png
			else RenderPic(new Rect(r.x + r.width - 28, r.y + 6, 20, 20), mS_.bmpTextures[46]);//not.png
			mS_.SetBold();
			// The caption box is shifted 8 right and 8 up, 16 narrower, and anchored lower left.
			// SetNormal follows so bold does not carry into later text.
			mS_.TextShadowAlign(new Rect(r.x + 8, r.y - 8, r.width - 16, r.height), c, textSize, mS_.colors[7], TextAnchor.LowerLeft);
			mS_.SetNormal();
			return pressed;
		}
		return false;
	}

	/// <summary>
	/// Works the same as ButtonQuadCB, but without the check indicator.
	/// </summary>
	public bool ButtonQuad(Rect r, string c, string hint, Texture2D bmpNormal, Texture2D bmpPressed, int textSize, Texture2D icon) {
		bmpNormal = mS_.bmpTextures[106];
		bmpPressed = mS_.bmpTextures[107];
		bool pressed = false;
		GUI.skin = mS_.guiSkinModular; 
		GUI.skin.button.normal.background = bmpNormal;
		if (bmpPressed)
		GUI.skin.button.active.background = bmpPressed;
		else 
		GUI.skin.button.active.background = mS_.bmpTextures[31];

		Rect r2 = r;
		r2.width *= mS_.quadScale;
		r2.height *= mS_.quadScale;
		r2.x = r.x + r.width * 0.5f - r2.width * 0.5f;
		r2.y = r.y + r.height * 0.5f - r2.height * 0.5f;

		if (GUI.Button(r2, new GUIContent(string.Empty, hint))) {
			pressed = true;
			mS_.PlaySound("Blob");
		}
		if (mS_.quadScale >= 0.9f) {
			if (icon)
			RenderPic(new Rect(r.x + 30, r.y + 20, r.width - 60, r.height - 60), icon);			
			mS_.SetBold();
			mS_.TextShadowAlign(new Rect(r.x + 8, r.y - 8, r.width - 16, r.height), c, textSize, mS_.colors[7], TextAnchor.LowerLeft);
			mS_.SetNormal();
			return pressed;
		}
		return false;
	}




	public void Main () {
	}
}
