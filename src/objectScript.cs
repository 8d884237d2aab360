using UnityEngine;
using System.Timers;

[System.Serializable]

public class objectScript : MonoBehaviour
{
	//Private Variablen
	private mainScript mS_;
	private textScript tS_;
	private GameObject camera_;
	
	//Public Fields
		public GameObject my;						//Parentobjekt - ist wichtig für das finden etc...
		public LayerMask layerMask;
		public int quality;							//Qualität des Items
		public bool inUse;							//Gibt es gerade benutzt?
		public bool isDesk;							//Braucht man zum researchen und bearbeiten von diversem Zeug
		public bool isArcade;
		public bool isWC;
		public bool isDrink;
		public bool isSchrankHigh;
		public bool isSchrankLow;
		public bool isSessel;
		public bool isSnack;
		public bool isTrash;
		public bool isLagerplatz;
		public bool isKopierer;
		public bool isServer;
		public bool onlyOnWall;						//Kann es nur an eine Wand gestellt werden
		public int 	ID;								//ID des Items, idR Random
		[HideInInspector]															//Zu versteckender Block
		public int 	selObj;							//Wenn mehrer Objekte gewählt sind, um welches geht es dann? 
		public int roomID;							//Raum ID
		public roomScript rS_;						//RoomScript
		public int typ = 1;							//Typ des objekts
		public int posX;							//Position im Raum X
		public int posZ;							//Position im Raum Z
		public int rot;								//Rotation
		
		public int 	workerID = -1;					//ID des Mitarbeiters, der diesen Gegenstand gerade nutzt
		public float arbeitsfortschritt;	
	//Vector3
		private Vector3 screenPos;						//Position der Objects auf dem Screen für Arbeitsfortschritt
	
		/**
		 * Wird aufgerufen, wenn ein Item erstellt wird
		 */
		public virtual void Start(){
			
			mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
			tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
			camera_ = GameObject.Find("Camera");
			
			my = gameObject;
							
			//ID VERGEBEN
			ID = Random.Range(1, 9999999);
		
			// The name carries the ID so the object can be found by name.
			gameObject.name = "OBJECT_"+ID;
			
			
		}
	
		/**
		 * wird bei update durchgeführt
		 */
		public virtual void Update(){
			//Bildschirmposition holen
			if(typ == 11 || typ == 68 || typ == 69)
			{
				// Only producing machines need a screen position. It is set here in Update and
				// read by GUI_Produzieren.
				Vector3 pos3 = new Vector3();
				pos3 = transform.position;
				screenPos = camera_.camera.WorldToScreenPoint(pos3);
			}
			
			if(typ == 11)
			{
				Produziere_Games();
			}
			if(typ == 67)
			{
				RenderLagerplatzKisten();
			}
			if(typ == 68)
			{
				Produziere_Games();
			}
			if(typ == 69)
			{
				Produziere_Games();
			}
			if(typ == 70)
			{
				RenderLagerplatzKisten();
			}
			if(typ == 74)
			{
				RenderLagerplatzKisten();
			}
		}
	
		/**
		 * Rendere GUI Zeugs
		 */
		public virtual void RenderGUI(){
			
			//Arcade Machine Rendern
			if(typ == 11)
			{
				GUI_Produzieren();
			}
			if(typ == 68)
			{
				GUI_Produzieren();
			}
			if(typ == 69)
			{
				GUI_Produzieren();
			}
				
	
		}
		
		/**
		 * Zeigt an ob ein Ojekt benutzt wird
		 */
		public virtual void GUI_Produzieren(){
			// Production and its bar only run while menuState is 0.
			if(mS_.menuState != 0)
				{
					return;
				}
			// The bar is only drawn while the room has a product in production.
			if(roomID > 0 && rS_ && rS_.pgS_)
			{
				// GUI coordinates start at the top left while WorldToScreenPoint starts at the
				// bottom left, so y is flipped. The group starts 40 px left of and 60 px above the
				// object, which centres the 80 px bar over it.
				GUI.BeginGroup(new Rect (screenPos.x-40,Screen.height-screenPos.y-60,600,400));
				
				float divider = 100.0f;
				
				float diff  = divider / 100;
				// With divider at 100, diff is 1, so the bar gets arbeitsfortschritt unchanged (0
				// to 100).
				diff  = arbeitsfortschritt / diff;
		
				mS_.RenderBalkenClean(new Rect (0,0,80,10), diff);
				
				GUI.EndGroup();
			}
		}
		
		/**
		 * Zeigt desen Lagerplatz an
		 */
		public virtual void RenderLagerplatzKisten(){
			if(!rS_)
				{
					return;
				}
			
			float diff = 0;
			// diff is the percentage of storage in use. For example, lagerplatz 500 and verbraucht
			// 250 give 500/100 = 5 and 250/5 = 50. If lagerplatz is 0, 0/0 gives NaN, no branch
			// below matches, and the boxes keep their last state.
			diff = (float)rS_.lagerplatz/100.0f;
			diff = (float)rS_.lagerplatzVerbraucht/diff;
			
			
			GameObject lpg = transform.FindChild("GFX").gameObject;
			if(lpg)
			{
			GameObject Paket1 = lpg.transform.FindChild("Paket1").gameObject;
			GameObject Paket2 = lpg.transform.FindChild("Paket2").gameObject;
			GameObject Paket3 = lpg.transform.FindChild("Paket3").gameObject;
			GameObject Paket4 = lpg.transform.FindChild("Paket4").gameObject;
			GameObject Paket5 = lpg.transform.FindChild("Paket5").gameObject;
			GameObject Paket6 = lpg.transform.FindChild("Paket6").gameObject;
			GameObject Paket7 = lpg.transform.FindChild("Paket7").gameObject;
			GameObject Paket8 = lpg.transform.FindChild("Paket8").gameObject;
			GameObject Paket9 = lpg.transform.FindChild("Paket9").gameObject;
			GameObject Paket10 = lpg.transform.FindChild("Paket10").gameObject;
			
			// Every 10 percentage points shows one more box. Any value above 0 shows at least
			// Paket1, and 90 or more shows all ten.
			if(diff >= 90)
			{
				Paket1.active = true;
				Paket2.active = true;
				Paket3.active = true;
				Paket4.active = true;
				Paket5.active = true;
				Paket6.active = true;
				Paket7.active = true;
				Paket8.active = true;
				Paket9.active = true;
				Paket10.active = true;
			}else if(diff >= 80)
			{
				Paket1.active = true;
				Paket2.active = true;
				Paket3.active = true;
				Paket4.active = true;
				Paket5.active = true;
				Paket6.active = true;
				Paket7.active = true;
				Paket8.active = true;
				Paket9.active = true;
				Paket10.active = false;
			}else if(diff >= 70)
			{
				Paket1.active = true;
				Paket2.active = true;
				Paket3.active = true;
				Paket4.active = true;
				Paket5.active = true;
				Paket6.active = true;
				Paket7.active = true;
				Paket8.active = true;
				Paket9.active = false;
				Paket10.active = false;
			}else if(diff >= 60)
			{
				Paket1.active = true;
				Paket2.active = true;
				Paket3.active = true;
				Paket4.active = true;
				Paket5.active = true;
				Paket6.active = true;
				Paket7.active = true;
				Paket8.active = false;
				Paket9.active = false;
				Paket10.active = false;
			}else if(diff >= 50)
			{
				Paket1.active = true;
				Paket2.active = true;
				Paket3.active = true;
				Paket4.active = true;
				Paket5.active = true;
				Paket6.active = true;
				Paket7.active = false;
				Paket8.active = false;
				Paket9.active = false;
				Paket10.active = false;
			}else if(diff >= 40)
			{
				Paket1.active = true;
				Paket2.active = true;
				Paket3.active = true;
				Paket4.active = true;
				Paket5.active = true;
				Paket6.active = false;
				Paket7.active = false;
				Paket8.active = false;
				Paket9.active = false;
				Paket10.active = false;
			}else if(diff >= 30)
			{
				Paket1.active = true;
				Paket2.active = true;
				Paket3.active = true;
				Paket4.active = true;
				Paket5.active = false;
				Paket6.active = false;
				Paket7.active = false;
				Paket8.active = false;
				Paket9.active = false;
				Paket10.active = false;
			}else if(diff >= 20)
			{
				Paket1.active = true;
				Paket2.active = true;
				Paket3.active = true;
				Paket4.active = false;
				Paket5.active = false;
				Paket6.active = false;
				Paket7.active = false;
				Paket8.active = false;
				Paket9.active = false;
				Paket10.active = false;
			}else if(diff >= 10)
			{
				Paket1.active = true;
				Paket2.active = true;
				Paket3.active = false;
				Paket4.active = false;
				Paket5.active = false;
				Paket6.active = false;
				Paket7.active = false;
				Paket8.active = false;
				Paket9.active = false;
				Paket10.active = false;
			}else if(diff > 0)
			{
				Paket1.active = true;
				Paket2.active = false;
				Paket3.active = false;
				Paket4.active = false;
				Paket5.active = false;
				Paket6.active = false;
				Paket7.active = false;
				Paket8.active = false;
				Paket9.active = false;
				Paket10.active = false;
			}else if(diff <= 0)
			{
				Paket1.active = false;
				Paket2.active = false;
				Paket3.active = false;
				Paket4.active = false;
				Paket5.active = false;
				Paket6.active = false;
				Paket7.active = false;
				Paket8.active = false;
				Paket9.active = false;
				Paket10.active = false;
			}
			}
		}
		
		/**
		 * Produziert die Games
		 */
		public virtual void Produziere_Games(){
			if(mS_.menuState != 0)
				{
					return;
				}
			if(roomID > 0){
				if(!rS_)
				{
					// Without a room or a running production, progress is discarded.
					arbeitsfortschritt = 0;
					return;
				}
				if(!rS_.pgS_)
				{
					arbeitsfortschritt = 0;
					return;
				}
				// While less than one batch (1000) of storage is left, production pauses and the
				// progress so far is kept.
				if(mS_.lS_.GetRestlicherLagerplatz() < 1000)
				{
					mS_.ifS_.keinLagerplatz = true;
					return;
				}
				
				//Fortschritt je nach Typ
				if(typ == 11)
				{
					// These rates are progress per second at gameSpeed 1. Reaching 100 takes about
					// 2.9 s for type 11, 1.4 s for type 68 and 0.95 s for type 69.
					arbeitsfortschritt = arbeitsfortschritt + (Time.deltaTime * (35 * mS_.gameSpeed));
				}
				if(typ == 68)
				{
					arbeitsfortschritt = arbeitsfortschritt + (Time.deltaTime * (70 * mS_.gameSpeed));
				}
				if(typ == 69)
				{
					arbeitsfortschritt = arbeitsfortschritt + (Time.deltaTime * (105 * mS_.gameSpeed));
				}
					
				// Progress goes back to 0, so anything above 100 is dropped and not carried into
				// the next batch.
				if(arbeitsfortschritt > 100)
				{
					arbeitsfortschritt = 0;
					if(rS_.pgS_)
					{
						//Produzierte Games
						int amount = 1000;
						
						// The last batch is cut to what is left. For example, Menge 2500 with 2000
						// produced gives 500.
						if(rS_.produktionsMenge - rS_.produziert < 1000)
						{
							amount = rS_.produktionsMenge - rS_.produziert;
						}
						
						rS_.pgS_.lagerbestand = rS_.pgS_.lagerbestand + amount;
						//Kosten Generieren
						GameObject flyobj  = (GameObject)Instantiate(mS_.prefabs[4], transform.position, Quaternion.identity);
				        flyingMoneyScript temp = (flyingMoneyScript)flyobj.GetComponent(typeof(flyingMoneyScript));
						temp.amount = amount * rS_.pgS_.produktionskosten ;
						// The batch cost is amount times produktionskosten. It is shown as flying
						// money, taken from money and added to the product's production spending.
						mS_.money = mS_.money - (amount * rS_.pgS_.produktionskosten);
						rS_.pgS_.ausgaben_produktion = rS_.pgS_.ausgaben_produktion + (amount * rS_.pgS_.produktionskosten);
						
						rS_.produziert = rS_.produziert + amount;
						
						// Once the target is reached, the room's production is cleared. The next
						// call then finds pgS_ null and sets progress to 0.
						if(rS_.produziert >= rS_.produktionsMenge)
						{	//Produktion wird leergesetzt
							rS_.produktion_game = null;
							rS_.pgS_ = null;
							rS_.produktionID = -1;
							rS_.produktionsMenge = 0;
							rS_.produziert = 0;
						}
						
					}
					
				}
			}
		}
		
		/**
		 * Monatliche Objektkosten
		 */
		public virtual void Monatskosten_Objekte(){
			//Prüfe ob das objekt bereits intialas rS_ hat
			if(!rS_)
			{
				return;
			}
			
			// Servers (71 to 73) are only charged while the room's server is online. Producing
			// machines (11, 68, 69) are always charged.
			if(typ == 11 || typ == 68 || typ == 69 || ((typ == 71 || typ == 72 || typ == 73) && !rS_.serverOffline))
			{
				//floty scorekosten
				GameObject flyobj  = (GameObject)Instantiate(mS_.prefabs[4], transform.position, Quaternion.identity);
		        flyingMoneyScript temp = (flyingMoneyScript)flyobj.GetComponent(typeof(flyingMoneyScript));
				//Preise nach Objekttyp unterscheiden
					if(typ == 11)
					{
						temp.amount = 300 ;
						mS_.money = mS_.money - 300;
					}
					if(typ == 68)
					{
						temp.amount = 400 ;
						mS_.money = mS_.money - 400;
					}
					if(typ == 69)
					{
						temp.amount = 500 ;
						mS_.money = mS_.money - 500;
					}
					
					if(typ == 71)
					{	//Nur bezahlen, wenn der Server online ist..
						if(!rS_.serverOffline){
						temp.amount = 1000 ;
						mS_.money = mS_.money - 1000;
						}
					}
					if(typ == 72)
					{
						if(!rS_.serverOffline){
						temp.amount = 1500 ;
						mS_.money = mS_.money - 1500;
						}
					}
					if(typ == 73)
					{
						if(!rS_.serverOffline){
						temp.amount = 2500 ;
						mS_.money = mS_.money - 2500;
						}
					}
			}
			
			
		}
		/**
		 * Setzt die Position des Objektes auf den Vector übergebnen Vektor
		 * 
		 * @param x Position auf der Koordinatenachse X
		 * @param z Position auf der Koordinatenachse Z
		 * @param rotation Rotation auf der Koordinatenachse Y
		 * 
		 */
		public virtual void SetObject( int x, int z, int rotation, int rID){
			
			
			// Objects are always placed at height 0.
			transform.position = new Vector3(x, 0, z);
			Vector3 angles = transform.eulerAngles;
			angles.y = rotation;
			transform.eulerAngles = angles;
			posX = x ;
			posZ = z ;
			rot = rotation;
			roomID = rID;
			// The pathfinding graph is rescanned so that walking routes take the newly placed
			// object into account. SetObjectAtLoading does not rescan.
			AstarPath.active.Scan();
			//Finde den Raum
			FindRoomScript();
		}
		
		/**
		 * Setzt die Position des Objektes beim Laden
		 * 
		 * @param x Position auf der Koordinatenachse X
		 * @param z Position auf der Koordinatenachse Z
		 * @param rotation Rotation auf der Koordinatenachse Y
		 * 
		 */
		public virtual void SetObjectAtLoading( int x, int z, int rotation, int rID){
			
			
			transform.position = new Vector3(x, 0, z);
			Vector3 angles = transform.eulerAngles;
			angles.y = rotation;
			transform.eulerAngles = angles;
			posX = x ;
			posZ = z ;
			rot = rotation;
			roomID = rID;
			//Finde den Raum
			FindRoomScript();
		}
		
		/**
		 * Zuordnung des aktuellen Raumes wenn benötigt
		 */
		public virtual void FindRoomScript(){
			GameObject room = GameObject.Find("ROOM_"+roomID);
			if(room)
			{
				rS_ = (roomScript)room.GetComponent(typeof(roomScript));
				// Each call adds this object to the room's list again, so the list gets one entry
				// per call.
				rS_.objectScripts.Push(this);							//Object muss im Raum geofft werden
				// The object is parented to the room and from then on moves with the room's
				// transform.
				this.gameObject.transform.parent = room.transform;
			}
		}
		
		public virtual void Main(){}
}
