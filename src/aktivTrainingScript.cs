/*
 * Tracks an active training session's progress and shows its completion dialog. Entwicklung adds
 * points and, once the maximum is reached, unlinks the training from its room. Update then claims
 * the global menu state and opens the dialog. UpdateGUI draws that dialog, which previews each
 * character in the same room. Its button hands out their XP and destroys the training object.
 */
using UnityEngine;

[System.Serializable]
public class aktivTrainingScript  : MonoBehaviour{
	public int ID;
	public int roomID=-1;
	public int trainingpunkteMax;
	public int trainingpunkte;
		
	private bool showGUI=false;
	private int menuState =0;
		
	private Vector2 scrollXP;
	private int buffer_scroll1=0;
	
	public int slot=0;
	
	public int typ=0;
	
	private mainScript mS_;
	private textScript tS_;
	
	/// <summary>
	/// Both helpers are looked up on the object named "Main"; a nonzero ID also renames the object
	/// to TRAINING_ plus the ID.
	/// </summary>
	public void Start(){
	
		mS_=GameObject.Find("Main").GetComponent<mainScript>();
		tS_=GameObject.Find("Main").GetComponent<textScript>();
		if(ID!=0){
			gameObject.name="TRAINING_"+ID;
		}
	}
	
	
	public void Init(){
		// Unity's integer Random.Range excludes the upper bound, so IDs fall in 1..9999998.
		ID= Random.Range(1,9999999);
		gameObject.name="TRAINING_"+ID;
	}
	
	
	public void Update () {

			// A positive main menu state means another dialog is open, so completion waits until
			// it closes.
			if(mS_.menuState>0){
				return;
			}
			
			// Setting mS_.menuState to 60 makes every other training's Update return early, so
			// only one completion dialog opens at a time; showGUI keeps this one from reopening.
			if(menuState==0 && !showGUI && trainingpunkte>=trainingpunkteMax){
				showGUI=true;
				menuState=1;
				mS_.menuState=60;
				mS_.ResetScale();
				mS_.PlaySound("SoundFanfare");
			}
			
		}
		
	public void UpdateGUI () {
			switch(menuState){
				case 1:
					GUI_TrainingFertig();
				break;
				
			}
		}	
	
	public float GetFortschritt(){
		// Percentage of completion, e.g. max 200 and 50 points gives 100/200*50 = 25.
		return 100.0f/trainingpunkteMax*trainingpunkte;
	}
	
	public void Entwicklung(float speed){
		// The int cast drops fractions each call, e.g. 10 points plus speed 2.7 stores 12.
		trainingpunkte=(int)(trainingpunkte+speed);
		
		if(trainingpunkte>=trainingpunkteMax){
			GameObject c = GameObject.Find("ROOM_"+roomID);
			// If the room is found, its training, trainingID and atS_ references are cleared so it
			// no longer points at this finished session.
			if(c){
				roomScript s = c.GetComponent<roomScript>();
				s.trainingID=-1;
				s.training=null;
				s.atS_=null;
			}
		}
	}
	
	public void GUI_TrainingFertig () { 
		GameObject[] gos;
		int i=0;
		GUI.BeginGroup(new Rect(Screen.width*0.5f-300,Screen.height*0.5f-270,600,540));
		mS_.RenderSeite(new Rect(0,0,600,540),tS_.text[194],-1,-2,-2,mS_.bmpTextures[21],"");
			// While the page is still scaling in, only the frame is drawn and the group is closed
			// before returning.
			if(mS_.sideScale<0.9){GUI.EndGroup();return;}
		
		GUI.BeginGroup(new Rect(50,70,500,540));
		
			mS_.SetBold();
				mS_.TextCenter(new Rect(0,0,500,50),tS_.training[slot],18,true,Color.white,Color.black);
			mS_.SetNormal();
		GUI.EndGroup();
		
		// The button is handled before the list is drawn; Destroy only takes effect at the end of
		// the frame, so the list below still renders this pass.
		if(mS_.Button(new Rect(175,470,250,40),tS_.text[39],tS_.hints[13],mS_.bmpTextures[28],mS_.bmpTextures[29],20)){
			gos = GameObject.FindGameObjectsWithTag("Character") ;

			foreach (GameObject go in gos) {
				
					characterScript p = go.GetComponent<characterScript>();
					if(p.roomID == roomID){
						p.GiveAndResetXP();
					}	
				
			}
			mS_.menuState=0;
			mS_.ResetScale();
			Destroy(gameObject);
			
		}
		
		GUI.skin = mS_.guiSkins[0];
		scrollXP = GUI.BeginScrollView(new Rect(40,130,500,320),scrollXP,new Rect(0,0,450,buffer_scroll1));
			gos = GameObject.FindGameObjectsWithTag("Character") ;

			foreach (GameObject go in gos) {
				
					characterScript q = go.GetComponent<characterScript>();
					if(q.roomID == roomID){
						// Each matching character gets a 210-pixel row, offset by the running
						// total i.
						GUI.BeginGroup(new Rect(0,i,500,500));
							mS_.SetColor(Color.black);
							mS_.RenderPic(new Rect(22,2,64,64),q.foto);
							mS_.SetColor(Color.white);
							mS_.RenderPic(new Rect(20,0,64,64),q.foto);
							
							mS_.Text(new Rect(110,5,200,30),q.characterName,23,false,Color.black,Color.white);
							mS_.Text(new Rect(350,5,200,30),tS_.text[101]+" "+q.GetLevelAfterXP(),18,false,Color.black,Color.white);
							// Levels gained once pending XP is applied, shown as "+l".
							int l = q.GetLevelAfterXP()-q.GetLevel();
							mS_.Text(new Rect(420,5,200,30),"+"+l,28,true,mS_.colors[0],Color.black);
							
							
							mS_.SetBold();
							// Each bar gets the current skill value and that value plus the
							// pending XP for the same skill.
							mS_.RenderBalkenXP(new Rect(250,33,200,16),q.gamedesign,q.gamedesign+q.xp_gamedesign);
							mS_.Text(new Rect(110,25,200,30),tS_.text[95],14,false,Color.black,Color.white);
							
							mS_.RenderBalkenXP(new Rect(250,58,200,16),q.programmierung,q.programmierung+q.xp_programmierung);
							mS_.Text(new Rect(110,50,200,30),tS_.text[96],14,false,Color.black,Color.white);
							
							mS_.RenderBalkenXP(new Rect(250,83,200,16),q.grafik,q.grafik+q.xp_grafik);
							mS_.Text(new Rect(110,75,200,30),tS_.text[97],14,false,Color.black,Color.white);
							
							mS_.RenderBalkenXP(new Rect(250,108,200,16),q.sound,q.sound+q.xp_sound);
							mS_.Text(new Rect(110,100,200,30),tS_.text[98],14,false,Color.black,Color.white);
							
							mS_.RenderBalkenXP(new Rect(250,133,200,16),q.office,q.office+q.xp_office);
							mS_.Text(new Rect(110,125,200,30),tS_.text[166],14,false,Color.black,Color.white);
							
							mS_.RenderBalkenXP(new Rect(250,158,200,16),q.speed,q.speed+q.xp_speed);
							mS_.Text(new Rect(110,150,200,30),tS_.text[99],14,false,Color.black,Color.white);
							
							mS_.RenderBalkenXP(new Rect(250,183,200,16),q.ausdauer,q.ausdauer+q.xp_ausdauer);
							mS_.Text(new Rect(110,175,200,30),tS_.text[100],14,false,Color.black,Color.white);
							mS_.SetNormal();
						GUI.EndGroup();
						i+=210;
					}
				
			}
		
		GUI.EndScrollView();
		// The content height is used by the next frame's scroll view, e.g. three characters give
		// i=630 and a height of 840.
		buffer_scroll1=i+210;
		GUI.EndGroup();
	}
	
}
