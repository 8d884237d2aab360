/*
 * Schedules one-time in-game announcements by calendar date and draws the popup that shows them.
 * Events() runs a fixed list of checks, and each one passes a slot number, a year, a month, a
 * message and a picture to CheckEvent. CheckEvent fires only when the slot is unused,
 * mS_.menuState is 0, and mS_'s jahr and monat match exactly. When a check fires, it marks its
 * slot in eventShown, stores the message and picture in mS_, sets menuState to 14, and lets the
 * caller apply its effect: unlocking a feature, genre or copy-protection entry, spawning an engine
 * or platform prefab, or flagging a platform as removed. GUI_Event later draws the stored message
 * and picture in a centered panel, and its button sets menuState back to 0 so further checks can
 * fire. All of this state lives on mainScript, so Start must have cached the sibling components
 * before anything else runs.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class eventScript : MonoBehaviour {

	/// <summary>
	/// Cached mainScript that holds the shared state: the date fields jahr and monat, menuState,
	/// the popup's eventString and eventPic, the unlock arrays, and the texture arrays used for
	/// pictures.
	/// </summary>
	private mainScript mS_;
	/// <summary>
	/// Cached buildRoomScript; only its bmpRooms[2] texture is used here, as the picture for
	/// feature and genre events.
	/// </summary>
	private buildRoomScript brS_;
	private textScript tS_;
	
	/// <summary>
	/// HideInInspector keeps this array out of the Inspector while it stays a public field that
	/// Unity can serialize. Each index is a slot number handed to CheckEvent, and true means that
	/// event has already fired and will not fire again.
	/// </summary>
	[HideInInspector]
	public bool[] eventShown;
	
	/// <summary>
	/// Allocates 500 slots, all false, so every event starts out pending. Slots index this array
	/// directly, so a slot of 500 or more would make CheckEvent throw an index exception.
	/// </summary>
	public eventScript() {
		eventShown = new bool[ 500 ];
	}
	
	/// <summary>
	/// Caches the mainScript, buildRoomScript and textScript found on the same GameObject. Events,
	/// CheckEvent and GUI_Event dereference these fields, so Start must run before any of them.
	/// </summary>
	public virtual void Start () {
		mS_ = ((mainScript)GetComponent(typeof(mainScript)));
		brS_ = ((buildRoomScript)GetComponent(typeof(buildRoomScript)));
		tS_ = ((textScript)GetComponent(typeof(textScript)));
	}
	
	/// <summary>
	/// Fires one event at most once and only on an exact date. For example, with jahr 1 and monat 3
	/// the event fires only in a call made while mS_.jahr is 1, mS_.monat is 3 and menuState is 0.
	/// If menuState stays non-zero for that whole month, the check never matches again once the
	/// date moves on. Returns true only on the call that fires, which tells the caller to apply the
	/// event's effect.
	/// </summary>
	public virtual bool CheckEvent( int slot ,  int jahr ,  int monat ,  string text ,  Texture2D bmp ) {
		var toReturn = false;
		
		// eventShown is tested first, so a used slot skips the rest of the test. Requiring
		// menuState 0 means nothing fires while another menu state is active, including the popup
		// this method opens.
		if( (!(eventShown[ slot ] )) && (mS_.menuState == 0) && (mS_.jahr == jahr) && (mS_.monat == monat) ) {
			// The slot is marked before anything else, so the event cannot fire again on any later
			// call, even within the same month.
			eventShown[ slot ] = true;
			// Once menuState leaves 0, every later CheckEvent in the same Events pass fails. At
			// most one event opens per pass unless something between the checks sets it back to 0,
			// and the remaining events wait for a later call.
			mS_.menuState = 14;
			mS_.eventString = text;
			mS_.eventPic = bmp;
			// ResetScale is called on mainScript after the new content is stored. GUI_Event draws
			// the text, picture and button only once mS_.sideScale reaches 0.9.
			mS_.ResetScale();
			toReturn = true;
		}
		return toReturn;
	}
	
	/// <summary>
	/// Runs the whole schedule in a fixed order: feature unlocks, genre unlocks, copy-protection
	/// entries, engines, then platform announcements, releases and removals. When several events
	/// are due in the same month, this order decides which one opens first, because only the first
	/// to pass CheckEvent in a pass can fire while menuState is 14.
	/// </summary>
	public virtual void Events() {
		
		// Clears the popup content before the checks, so a check that fires fills both fields from
		// scratch. If no check fires, both fields stay empty.
		mS_.eventString = string.Empty;
		mS_.eventPic = null;
		
		// i is the slot counter: each check uses the current value, and the ++ i after it moves on
		// to the next slot, so slots follow the order of the checks. Inserting, removing or
		// reordering a check shifts the slot of every later check, so an eventShown array filled
		// earlier would then mark different events as shown.
		var i = 0;
		
		// Feature unlocks: the message is the event text, the feature name and its hint, separated
		// by blank lines, shown over brS_.bmpRooms[2]. The event text index is 161 plus the
		// feature index, so feature 0 uses @event[161] and feature 21 uses @event[182]. On firing,
		// the matching forschung_FeaturesExist entry becomes true. Features 20 and 30 have no
		// check in this list.
		if( CheckEvent( i , 1 , 3 , tS_.@event[ 161 ] + "\n\n" + tS_.features[ 0 ] + "\n\n" + tS_.hints_features[ 0 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 0 ] = true;}
		++ i;
		
		if( CheckEvent( i , 1 , 8 , tS_.@event[ 162 ] + "\n\n" + tS_.features[ 1 ] + "\n\n" + tS_.hints_features[ 1 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 1 ] = true;}
		++ i;
		
		if( CheckEvent( i , 2 , 2 , tS_.@event[ 163 ] + "\n\n" + tS_.features[ 2 ] + "\n\n" + tS_.hints_features[ 2 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 2 ] = true;}
		++ i;
		
		if( CheckEvent( i , 2 , 8 , tS_.@event[ 164 ] + "\n\n" + tS_.features[ 3 ] + "\n\n" + tS_.hints_features[ 3 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 3 ] = true;}
		++ i;
		
		if( CheckEvent( i , 3 , 1 , tS_.@event[ 165 ] + "\n\n" + tS_.features[ 4 ] + "\n\n" + tS_.hints_features[ 4 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 4 ] = true;}
		++ i;
		
		if( CheckEvent( i , 4 , 2 , tS_.@event[ 166 ] + "\n\n" + tS_.features[ 5 ] + "\n\n" + tS_.hints_features[ 5 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 5 ] = true;}
		++ i;
		
		if( CheckEvent( i , 5 , 7 , tS_.@event[ 167 ] + "\n\n" + tS_.features[ 6 ] + "\n\n" + tS_.hints_features[ 6 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 6 ] = true;}
		++ i;
		
		if( CheckEvent( i , 6 , 6 , tS_.@event[ 168 ] + "\n\n" + tS_.features[ 7 ] + "\n\n" + tS_.hints_features[ 7 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 7 ] = true;}
		++ i;
		
		if( CheckEvent( i , 7 , 8 , tS_.@event[ 169 ] + "\n\n" + tS_.features[ 8 ] + "\n\n" + tS_.hints_features[ 8 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 8 ] = true;}
		++ i;
		
		if( CheckEvent( i , 8 , 4 , tS_.@event[ 170 ] + "\n\n" + tS_.features[ 9 ] + "\n\n" + tS_.hints_features[ 9 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 9 ] = true;}
		++ i;
		
		if( CheckEvent( i , 10 , 5 , tS_.@event[ 171 ] + "\n\n" + tS_.features[ 10 ] + "\n\n" + tS_.hints_features[ 10 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 10 ] = true;}
		++ i;
		
		if( CheckEvent( i , 11 , 4 , tS_.@event[ 172 ] + "\n\n" + tS_.features[ 11 ] + "\n\n" + tS_.hints_features[ 11 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 11 ] = true;}
		++ i;
		
		if( CheckEvent( i , 12 , 6 , tS_.@event[ 173 ] + "\n\n" + tS_.features[ 12 ] + "\n\n" + tS_.hints_features[ 12 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 12 ] = true;}
		++ i;
		
		if( CheckEvent( i , 13 , 4 , tS_.@event[ 174 ] + "\n\n" + tS_.features[ 13 ] + "\n\n" + tS_.hints_features[ 13 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 13 ] = true;}
		++ i;
		
		if( CheckEvent( i , 15 , 2 , tS_.@event[ 175 ] + "\n\n" + tS_.features[ 14 ] + "\n\n" + tS_.hints_features[ 14 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 14 ] = true;}
		++ i;
		
		if( CheckEvent( i , 18 , 7 , tS_.@event[ 176 ] + "\n\n" + tS_.features[ 15 ] + "\n\n" + tS_.hints_features[ 15 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 15 ] = true;}
		++ i;
		
		if( CheckEvent( i , 20 , 2 , tS_.@event[ 177 ] + "\n\n" + tS_.features[ 16 ] + "\n\n" + tS_.hints_features[ 16 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 16 ] = true;}
		++ i;
		
		if( CheckEvent( i , 22 , 5 , tS_.@event[ 178 ] + "\n\n" + tS_.features[ 17 ] + "\n\n" + tS_.hints_features[ 17 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 17 ] = true;}
		++ i;
		
		if( CheckEvent( i , 27 , 9 , tS_.@event[ 179 ] + "\n\n" + tS_.features[ 18 ] + "\n\n" + tS_.hints_features[ 18 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 18 ] = true;}
		++ i;
		
		if( CheckEvent( i , 30 , 1 , tS_.@event[ 180 ] + "\n\n" + tS_.features[ 19 ] + "\n\n" + tS_.hints_features[ 19 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 19 ] = true;}
		++ i;
		
		// The years start again from 2 here, so these feature checks interleave in time with the
		// earlier ones. Only the date, not the position in the list, decides when each one can
		// fire.
		if( CheckEvent( i , 2 , 7 , tS_.@event[ 182 ] + "\n\n" + tS_.features[ 21 ] + "\n\n" + tS_.hints_features[ 21 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 21 ] = true;}
		++ i;
		
		if( CheckEvent( i , 4 , 3 , tS_.@event[ 183 ] + "\n\n" + tS_.features[ 22 ] + "\n\n" + tS_.hints_features[ 22 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 22 ] = true;}
		++ i;
		
		if( CheckEvent( i , 6 , 6 , tS_.@event[ 184 ] + "\n\n" + tS_.features[ 23 ] + "\n\n" + tS_.hints_features[ 23 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 23 ] = true;}
		++ i;
		
		if( CheckEvent( i , 10 , 4 , tS_.@event[ 185 ] + "\n\n" + tS_.features[ 24 ] + "\n\n" + tS_.hints_features[ 24 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 24 ] = true;}
		++ i;
		
		if( CheckEvent( i , 15 , 2 , tS_.@event[ 186 ] + "\n\n" + tS_.features[ 25 ] + "\n\n" + tS_.hints_features[ 25 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 25 ] = true;}
		++ i;
		
		if( CheckEvent( i , 17 , 8 , tS_.@event[ 187 ] + "\n\n" + tS_.features[ 26 ] + "\n\n" + tS_.hints_features[ 26 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 26 ] = true;}
		++ i;
		
		if( CheckEvent( i , 19 , 4 , tS_.@event[ 188 ] + "\n\n" + tS_.features[ 27 ] + "\n\n" + tS_.hints_features[ 27 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 27 ] = true;}
		++ i;
		
		if( CheckEvent( i , 21 , 2 , tS_.@event[ 189 ] + "\n\n" + tS_.features[ 28 ] + "\n\n" + tS_.hints_features[ 28 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 28 ] = true;}
		++ i;
		
		if( CheckEvent( i , 26 , 6 , tS_.@event[ 190 ] + "\n\n" + tS_.features[ 29 ] + "\n\n" + tS_.hints_features[ 29 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 29 ] = true;}
		++ i;
		
		if( CheckEvent( i , 1 , 10 , tS_.@event[ 192 ] + "\n\n" + tS_.features[ 31 ] + "\n\n" + tS_.hints_features[ 31 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 31 ] = true;}
		++ i;
		
		if( CheckEvent( i , 7 , 3 , tS_.@event[ 193 ] + "\n\n" + tS_.features[ 32 ] + "\n\n" + tS_.hints_features[ 32 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 32 ] = true;}
		++ i;
		
		if( CheckEvent( i , 8 , 7 , tS_.@event[ 194 ] + "\n\n" + tS_.features[ 33 ] + "\n\n" + tS_.hints_features[ 33 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 33 ] = true;}
		++ i;
		
		if( CheckEvent( i , 10 , 9 , tS_.@event[ 195 ] + "\n\n" + tS_.features[ 34 ] + "\n\n" + tS_.hints_features[ 34 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 34 ] = true;}
		++ i;
		
		if( CheckEvent( i , 10 , 10 , tS_.@event[ 196 ] + "\n\n" + tS_.features[ 35 ] + "\n\n" + tS_.hints_features[ 35 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 35 ] = true;}
		++ i;
		
		if( CheckEvent( i , 13 , 3 , tS_.@event[ 197 ] + "\n\n" + tS_.features[ 36 ] + "\n\n" + tS_.hints_features[ 36 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 36 ] = true;}
		++ i;
		
		if( CheckEvent( i , 15 , 9 , tS_.@event[ 198 ] + "\n\n" + tS_.features[ 37 ] + "\n\n" + tS_.hints_features[ 37 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 37 ] = true;}
		++ i;
		
		if( CheckEvent( i , 20 , 5 , tS_.@event[ 199 ] + "\n\n" + tS_.features[ 38 ] + "\n\n" + tS_.hints_features[ 38 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 38 ] = true;}
		++ i;
		
		if( CheckEvent( i , 25 , 10 , tS_.@event[ 200 ] + "\n\n" + tS_.features[ 39 ] + "\n\n" + tS_.hints_features[ 39 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 39 ] = true;}
		++ i;
		
		if( CheckEvent( i , 27 , 11 , tS_.@event[ 201 ] + "\n\n" + tS_.features[ 40 ] + "\n\n" + tS_.hints_features[ 40 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_FeaturesExist[ 40 ] = true;}
		++ i;
		
		// Genre unlocks use the same message layout, with an @event index of 145 plus the genre
		// index (genre 3 uses 148, genre 15 uses 160). On firing, the check sets
		// forschung_GenreExist for that genre. Genres below 3 have no check here.
		if( CheckEvent( i , 1 , 9 , tS_.@event[ 148 ] + "\n\n" + tS_.genres[ 3 ] + "\n\n" + tS_.hints_genres[ 3 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_GenreExist[ 3 ] = true;}
		++ i;
		
		if( CheckEvent( i , 1 , 4 , tS_.@event[ 149 ] + "\n\n" + tS_.genres[ 4 ] + "\n\n" + tS_.hints_genres[ 4 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_GenreExist[ 4 ] = true;}
		++ i;
		
		if( CheckEvent( i , 1 , 11 , tS_.@event[ 150 ] + "\n\n" + tS_.genres[ 5 ] + "\n\n" + tS_.hints_genres[ 5 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_GenreExist[ 5 ] = true;}
		++ i;
		
		if( CheckEvent( i , 2 , 10 , tS_.@event[ 151 ] + "\n\n" + tS_.genres[ 6 ] + "\n\n" + tS_.hints_genres[ 6 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_GenreExist[ 6 ] = true;}
		++ i;
		
		if( CheckEvent( i , 2 , 9 , tS_.@event[ 152 ] + "\n\n" + tS_.genres[ 7 ] + "\n\n" + tS_.hints_genres[ 7 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_GenreExist[ 7 ] = true;}
		++ i;
		
		if( CheckEvent( i , 3 , 4 , tS_.@event[ 153 ] + "\n\n" + tS_.genres[ 8 ] + "\n\n" + tS_.hints_genres[ 8 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_GenreExist[ 8 ] = true;}
		++ i;
		
		if( CheckEvent( i , 3 , 8 , tS_.@event[ 154 ] + "\n\n" + tS_.genres[ 9 ] + "\n\n" + tS_.hints_genres[ 9 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_GenreExist[ 9 ] = true;}
		++ i;
		
		if( CheckEvent( i , 2 , 1 , tS_.@event[ 155 ] + "\n\n" + tS_.genres[ 10 ] + "\n\n" + tS_.hints_genres[ 10 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_GenreExist[ 10 ] = true;}
		++ i;
		
		if( CheckEvent( i , 4 , 9 , tS_.@event[ 156 ] + "\n\n" + tS_.genres[ 11 ] + "\n\n" + tS_.hints_genres[ 11 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_GenreExist[ 11 ] = true;}
		++ i;
		
		if( CheckEvent( i , 10 , 5 , tS_.@event[ 157 ] + "\n\n" + tS_.genres[ 12 ] + "\n\n" + tS_.hints_genres[ 12 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_GenreExist[ 12 ] = true;}
		++ i;
		
		if( CheckEvent( i , 10 , 11 , tS_.@event[ 158 ] + "\n\n" + tS_.genres[ 13 ] + "\n\n" + tS_.hints_genres[ 13 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_GenreExist[ 13 ] = true;}
		++ i;
		
		if( CheckEvent( i , 11 , 9 , tS_.@event[ 159 ] + "\n\n" + tS_.genres[ 14 ] + "\n\n" + tS_.hints_genres[ 14 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_GenreExist[ 14 ] = true;}
		++ i;
		
		if( CheckEvent( i , 12 , 4 , tS_.@event[ 160 ] + "\n\n" + tS_.genres[ 15 ] + "\n\n" + tS_.hints_genres[ 15 ] , brS_.bmpRooms[ 2 ] ) == true ) { mS_.forschung_GenreExist[ 15 ] = true;}
		++ i;
		
		// Copy-protection entries: entry k fires in month 11 of year 2k, with @event[128 + k]
		// alone as the message. For example, entry 1 fires in year 2 with @event[129], and entry
		// 19 fires in year 38 with @event[147]. On firing, kopierschutz_exist[k] becomes 1 and
		// kopierschutz_leistung[k] becomes 100.
		if( CheckEvent( i , 2 , 11 , tS_.@event[ 129 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 1 ] = 1;  mS_.kopierschutz_leistung[ 1 ] = 100; } ++ i;
		
		if( CheckEvent( i , 4 , 11 , tS_.@event[ 130 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 2 ] = 1;  mS_.kopierschutz_leistung[ 2 ] = 100; } ++ i;
		
		if( CheckEvent( i , 6 , 11 , tS_.@event[ 131 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 3 ] = 1;  mS_.kopierschutz_leistung[ 3 ] = 100; } ++ i;
		
		if( CheckEvent( i , 8 , 11 , tS_.@event[ 132 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 4 ] = 1;  mS_.kopierschutz_leistung[ 4 ] = 100; } ++ i;
		
		if( CheckEvent( i , 10 , 11 , tS_.@event[ 133 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 5 ] = 1;  mS_.kopierschutz_leistung[ 5 ] = 100; } ++ i;
		
		if( CheckEvent( i , 12 , 11 , tS_.@event[ 134 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 6 ] = 1;  mS_.kopierschutz_leistung[ 6 ] = 100; } ++ i;
		
		if( CheckEvent( i , 14 , 11 , tS_.@event[ 135 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 7 ] = 1;  mS_.kopierschutz_leistung[ 7 ] = 100; } ++ i;
		
		if( CheckEvent( i , 16 , 11 , tS_.@event[ 136 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 8 ] = 1;  mS_.kopierschutz_leistung[ 8 ] = 100; } ++ i;
		
		if( CheckEvent( i , 18 , 11 , tS_.@event[ 137 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 9 ] = 1;  mS_.kopierschutz_leistung[ 9 ] = 100; } ++ i;
		
		if( CheckEvent( i , 20 , 11 , tS_.@event[ 138 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 10 ] = 1;  mS_.kopierschutz_leistung[ 10 ] = 100; } ++ i;
		
		if( CheckEvent( i , 22 , 11 , tS_.@event[ 139 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 11 ] = 1;  mS_.kopierschutz_leistung[ 11 ] = 100; } ++ i;
		
		if( CheckEvent( i , 24 , 11 , tS_.@event[ 140 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 12 ] = 1;  mS_.kopierschutz_leistung[ 12 ] = 100; } ++ i;
		
		if( CheckEvent( i , 26 , 11 , tS_.@event[ 141 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 13 ] = 1;  mS_.kopierschutz_leistung[ 13 ] = 100; } ++ i;
		
		if( CheckEvent( i , 28 , 11 , tS_.@event[ 142 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 14 ] = 1;  mS_.kopierschutz_leistung[ 14 ] = 100; } ++ i;
		
		if( CheckEvent( i , 30 , 11 , tS_.@event[ 143 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 15 ] = 1;  mS_.kopierschutz_leistung[ 15 ] = 100; } ++ i;
		
		if( CheckEvent( i , 32 , 11 , tS_.@event[ 144 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 16 ] = 1;  mS_.kopierschutz_leistung[ 16 ] = 100; } ++ i;
		
		if( CheckEvent( i , 34 , 11 , tS_.@event[ 145 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 17 ] = 1;  mS_.kopierschutz_leistung[ 17 ] = 100; } ++ i;
		
		if( CheckEvent( i , 36 , 11 , tS_.@event[ 146 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 18 ] = 1;  mS_.kopierschutz_leistung[ 18 ] = 100; } ++ i;
		
		if( CheckEvent( i , 38 , 11 , tS_.@event[ 147 ] , mS_.bmpTextures[ 34 ] ) == true ) { mS_.kopierschutz_exist[ 19 ] = 1;  mS_.kopierschutz_leistung[ 19 ] = 100; } ++ i;
		
		// Engine releases: each message is a literal name, a blank line and the shared
		// @event[205], shown over mS_.bmpTextures[19], and every one falls in month 6. The prefab
		// index passed to AddEngine is the year minus one in every check, so the years with no
		// check (17 to 19, 21, 25 and 27) leave those prefab indexes unspawned here.
		if( CheckEvent( i , 1 , 6 , "Freeskabe \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 0 ); } ++ i;
		
		if( CheckEvent( i , 2 , 6 , "Artsys \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 1 ); } ++ i;
		
		if( CheckEvent( i , 3 , 6 , "AKI \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 2 ); } ++ i;
		
		if( CheckEvent( i , 4 , 6 , "Artsys 2 \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 3 ); } ++ i;
		
		if( CheckEvent( i , 5 , 6 , "Freeskabe 2 \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 4 ); } ++ i;
		
		if( CheckEvent( i , 6 , 6 , "AKI 2 \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 5 ); } ++ i;
		
		if( CheckEvent( i , 7 , 6 , "MuzzEngine \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 6 ); } ++ i;
		
		if( CheckEvent( i , 8 , 6 , "SkaaSim \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 7 ); } ++ i;
		
		if( CheckEvent( i , 9 , 6 , "Freeskabe 3 \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 8 ); } ++ i;
		
		if( CheckEvent( i , 10 , 6 , "Dogstone3D \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 9 ); } ++ i;
		
		if( CheckEvent( i , 11 , 6 , "Topworld Engine \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 10 ); } ++ i;
		
		if( CheckEvent( i , 12 , 6 , "IT Tek 1.0 \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 11 ); } ++ i;
		
		if( CheckEvent( i , 13 , 6 , "Marutron Engine \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 12 ); } ++ i;
		
		if( CheckEvent( i , 14 , 6 , "Builder Engine \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 13 ); } ++ i;
		
		if( CheckEvent( i , 15 , 6 , "Quark Engine \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 14 ); } ++ i;
		
		if( CheckEvent( i , 16 , 6 , "IT Tek 2.0 \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 15 ); } ++ i;
		
		if( CheckEvent( i , 20 , 6 , "TryEngine \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 19 ); } ++ i;
		
		if( CheckEvent( i , 22 , 6 , "Hollow Engine \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 21 ); } ++ i;
		
		if( CheckEvent( i , 23 , 6 , "SourceCode Engine \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 22 ); } ++ i;
		
		if( CheckEvent( i , 24 , 6 , "United3D \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 23 ); } ++ i;
		
		if( CheckEvent( i , 26 , 6 , "Icebite \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 25 ); } ++ i;
		
		if( CheckEvent( i , 28 , 6 , "Icebite 2.0 \n\n" + tS_.@event[ 205 ] , mS_.bmpTextures[ 19 ] ) == true ) { AddEngine( 27 ); } ++ i;
		
		// Platform checks come in pairs that share a picture. The first check shows only its
		// message and has an empty body; the second, three months later in the same year, applies
		// the effect. For bmpPlatform index p, a release pair calls AddPlatform(p), and a
		// retirement pair calls RemovePlatform with "PLATFORM_" followed by p + 1. Here p is 2, so
		// the name is PLATFORM_3, and platform 2 has only this retirement pair in the list.
		if( CheckEvent( i , 12 , 2 , tS_.@event[ 203 ] , mS_.bmpPlatform[ 2 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 12 , 5 , tS_.@event[ 204 ] , mS_.bmpPlatform[ 2 ] ) == true ) { RemovePlatform( "PLATFORM_3" ); }  ++ i;
		
		// Example of a full cycle: platform 5 is released in year 2 (message in month 2,
		// AddPlatform in month 5) and retired in year 14 (message in month 8, removal in month
		// 11).
		if( CheckEvent( i , 2 , 2 , tS_.@event[ 0 ] , mS_.bmpPlatform[ 5 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 2 , 5 , tS_.@event[ 1 ] , mS_.bmpPlatform[ 5 ] ) == true ) { AddPlatform( 5 ); }  ++ i;
		
		if( CheckEvent( i , 14 , 8 , tS_.@event[ 2 ] , mS_.bmpPlatform[ 5 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 14 , 11 , tS_.@event[ 3 ] , mS_.bmpPlatform[ 5 ] ) == true ) { RemovePlatform( "PLATFORM_6" ); }  ++ i;
		
		if( CheckEvent( i , 5 , 1 , tS_.@event[ 4 ] , mS_.bmpPlatform[ 6 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 5 , 4 , tS_.@event[ 5 ] , mS_.bmpPlatform[ 6 ] ) == true ) { AddPlatform( 6 ); }  ++ i;
		
		if( CheckEvent( i , 9 , 7 , tS_.@event[ 6 ] , mS_.bmpPlatform[ 6 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 9 , 10 , tS_.@event[ 7 ] , mS_.bmpPlatform[ 6 ] ) == true ) { RemovePlatform( "PLATFORM_7" ); }  ++ i;
		
		if( CheckEvent( i , 7 , 2 , tS_.@event[ 8 ] , mS_.bmpPlatform[ 0 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 7 , 5 , tS_.@event[ 9 ] , mS_.bmpPlatform[ 0 ] ) == true ) { AddPlatform( 0 ); }  ++ i;
		
		if( CheckEvent( i , 11 , 8 , tS_.@event[ 10 ] , mS_.bmpPlatform[ 0 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 11 , 11 , tS_.@event[ 11 ] , mS_.bmpPlatform[ 0 ] ) == true ) { RemovePlatform( "PLATFORM_1" ); }  ++ i;
		
		if( CheckEvent( i , 5 , 2 , tS_.@event[ 12 ] , mS_.bmpPlatform[ 1 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 5 , 5 , tS_.@event[ 13 ] , mS_.bmpPlatform[ 1 ] ) == true ) { AddPlatform( 1 ); }  ++ i;
		
		if( CheckEvent( i , 7 , 8 , tS_.@event[ 14 ] , mS_.bmpPlatform[ 1 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 7 , 11 , tS_.@event[ 15 ] , mS_.bmpPlatform[ 1 ] ) == true ) { RemovePlatform( "PLATFORM_2" ); }  ++ i;
		
		if( CheckEvent( i , 2 , 1 , tS_.@event[ 16 ] , mS_.bmpPlatform[ 3 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 2 , 4 , tS_.@event[ 17 ] , mS_.bmpPlatform[ 3 ] ) == true ) { AddPlatform( 3 ); }  ++ i;
		
		if( CheckEvent( i , 4 , 7 , tS_.@event[ 18 ] , mS_.bmpPlatform[ 3 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 4 , 10 , tS_.@event[ 19 ] , mS_.bmpPlatform[ 3 ] ) == true ) { RemovePlatform( "PLATFORM_4" ); }  ++ i;
		
		if( CheckEvent( i , 4 , 1 , tS_.@event[ 20 ] , mS_.bmpPlatform[ 4 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 4 , 4 , tS_.@event[ 21 ] , mS_.bmpPlatform[ 4 ] ) == true ) { AddPlatform( 4 ); }  ++ i;
		
		if( CheckEvent( i , 12 , 7 , tS_.@event[ 22 ] , mS_.bmpPlatform[ 4 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 12 , 10 , tS_.@event[ 23 ] , mS_.bmpPlatform[ 4 ] ) == true ) { RemovePlatform( "PLATFORM_5" ); }  ++ i;
		
		if( CheckEvent( i , 18 , 3 , tS_.@event[ 24 ] , mS_.bmpPlatform[ 7 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 18 , 6 , tS_.@event[ 25 ] , mS_.bmpPlatform[ 7 ] ) == true ) { AddPlatform( 7 ); }  ++ i;
		
		if( CheckEvent( i , 21 , 9 , tS_.@event[ 26 ] , mS_.bmpPlatform[ 7 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 21 , 12 , tS_.@event[ 27 ] , mS_.bmpPlatform[ 7 ] ) == true ) { RemovePlatform( "PLATFORM_8" ); }  ++ i;
		
		if( CheckEvent( i , 9 , 1 , tS_.@event[ 28 ] , mS_.bmpPlatform[ 8 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 9 , 4 , tS_.@event[ 29 ] , mS_.bmpPlatform[ 8 ] ) == true ) { AddPlatform( 8 ); }  ++ i;
		
		if( CheckEvent( i , 23 , 7 , tS_.@event[ 30 ] , mS_.bmpPlatform[ 8 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 23 , 10 , tS_.@event[ 31 ] , mS_.bmpPlatform[ 8 ] ) == true ) { RemovePlatform( "PLATFORM_9" ); }  ++ i;
		
		if( CheckEvent( i , 21 , 2 , tS_.@event[ 32 ] , mS_.bmpPlatform[ 9 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 21 , 5 , tS_.@event[ 33 ] , mS_.bmpPlatform[ 9 ] ) == true ) { AddPlatform( 9 ); }  ++ i;
		
		if( CheckEvent( i , 27 , 8 , tS_.@event[ 34 ] , mS_.bmpPlatform[ 9 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 27 , 11 , tS_.@event[ 35 ] , mS_.bmpPlatform[ 9 ] ) == true ) { RemovePlatform( "PLATFORM_10" ); }  ++ i;
		
		if( CheckEvent( i , 13 , 3 , tS_.@event[ 36 ] , mS_.bmpPlatform[ 32 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 13 , 6 , tS_.@event[ 37 ] , mS_.bmpPlatform[ 32 ] ) == true ) { AddPlatform( 32 ); }  ++ i;
		
		if( CheckEvent( i , 16 , 9 , tS_.@event[ 38 ] , mS_.bmpPlatform[ 32 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 16 , 12 , tS_.@event[ 39 ] , mS_.bmpPlatform[ 32 ] ) == true ) { RemovePlatform( "PLATFORM_33" ); }  ++ i;
		
		if( CheckEvent( i , 10 , 1 , tS_.@event[ 40 ] , mS_.bmpPlatform[ 10 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 10 , 4 , tS_.@event[ 41 ] , mS_.bmpPlatform[ 10 ] ) == true ) { AddPlatform( 10 ); }  ++ i;
		
		if( CheckEvent( i , 17 , 7 , tS_.@event[ 42 ] , mS_.bmpPlatform[ 10 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 17 , 10 , tS_.@event[ 43 ] , mS_.bmpPlatform[ 10 ] ) == true ) { RemovePlatform( "PLATFORM_11" ); }  ++ i;
		
		if( CheckEvent( i , 5 , 3 , tS_.@event[ 44 ] , mS_.bmpPlatform[ 11 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 5 , 6 , tS_.@event[ 45 ] , mS_.bmpPlatform[ 11 ] ) == true ) { AddPlatform( 11 ); }  ++ i;
		
		if( CheckEvent( i , 16 , 9 , tS_.@event[ 46 ] , mS_.bmpPlatform[ 11 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 16 , 12 , tS_.@event[ 47 ] , mS_.bmpPlatform[ 11 ] ) == true ) { RemovePlatform( "PLATFORM_12" ); }  ++ i;
		
		if( CheckEvent( i , 8 , 1 , tS_.@event[ 48 ] , mS_.bmpPlatform[ 12 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 8 , 4 , tS_.@event[ 49 ] , mS_.bmpPlatform[ 12 ] ) == true ) { AddPlatform( 12 ); }  ++ i;
		
		if( CheckEvent( i , 17 , 7 , tS_.@event[ 50 ] , mS_.bmpPlatform[ 12 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 17 , 10 , tS_.@event[ 51 ] , mS_.bmpPlatform[ 12 ] ) == true ) { RemovePlatform( "PLATFORM_13" ); }  ++ i;
		
		if( CheckEvent( i , 16 , 2 , tS_.@event[ 52 ] , mS_.bmpPlatform[ 13 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 16 , 5 , tS_.@event[ 53 ] , mS_.bmpPlatform[ 13 ] ) == true ) { AddPlatform( 13 ); }  ++ i;
		
		if( CheckEvent( i , 23 , 8 , tS_.@event[ 54 ] , mS_.bmpPlatform[ 13 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 23 , 11 , tS_.@event[ 55 ] , mS_.bmpPlatform[ 13 ] ) == true ) { RemovePlatform( "PLATFORM_14" ); }  ++ i;
		
		if( CheckEvent( i , 3 , 1 , tS_.@event[ 56 ] , mS_.bmpPlatform[ 14 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 3 , 4 , tS_.@event[ 57 ] , mS_.bmpPlatform[ 14 ] ) == true ) { AddPlatform( 14 ); }  ++ i;
		
		if( CheckEvent( i , 15 , 7 , tS_.@event[ 58 ] , mS_.bmpPlatform[ 14 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 15 , 10 , tS_.@event[ 59 ] , mS_.bmpPlatform[ 14 ] ) == true ) { RemovePlatform( "PLATFORM_15" ); }  ++ i;
		
		if( CheckEvent( i , 24 , 3 , tS_.@event[ 60 ] , mS_.bmpPlatform[ 15 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 24 , 6 , tS_.@event[ 61 ] , mS_.bmpPlatform[ 15 ] ) == true ) { AddPlatform( 15 ); }  ++ i;
		
		if( CheckEvent( i , 27 , 9 , tS_.@event[ 62 ] , mS_.bmpPlatform[ 15 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 27 , 12 , tS_.@event[ 63 ] , mS_.bmpPlatform[ 15 ] ) == true ) { RemovePlatform( "PLATFORM_16" ); }  ++ i;
		
		if( CheckEvent( i , 14 , 1 , tS_.@event[ 64 ] , mS_.bmpPlatform[ 17 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 14 , 4 , tS_.@event[ 65 ] , mS_.bmpPlatform[ 17 ] ) == true ) { AddPlatform( 17 ); }  ++ i;
		
		if( CheckEvent( i , 23 , 7 , tS_.@event[ 66 ] , mS_.bmpPlatform[ 17 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 23 , 10 , tS_.@event[ 67 ] , mS_.bmpPlatform[ 17 ] ) == true ) { RemovePlatform( "PLATFORM_18" ); }  ++ i;
		
		if( CheckEvent( i , 20 , 2 , tS_.@event[ 68 ] , mS_.bmpPlatform[ 18 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 20 , 5 , tS_.@event[ 69 ] , mS_.bmpPlatform[ 18 ] ) == true ) { AddPlatform( 18 ); }  ++ i;
		
		if( CheckEvent( i , 33 , 8 , tS_.@event[ 70 ] , mS_.bmpPlatform[ 18 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 33 , 11 , tS_.@event[ 71 ] , mS_.bmpPlatform[ 18 ] ) == true ) { RemovePlatform( "PLATFORM_19" ); }  ++ i;
		
		if( CheckEvent( i , 26 , 3 , tS_.@event[ 72 ] , mS_.bmpPlatform[ 19 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 26 , 6 , tS_.@event[ 73 ] , mS_.bmpPlatform[ 19 ] ) == true ) { AddPlatform( 19 ); }  ++ i;
		
		if( CheckEvent( i , 36 , 9 , tS_.@event[ 74 ] , mS_.bmpPlatform[ 19 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 36 , 12 , tS_.@event[ 75 ] , mS_.bmpPlatform[ 19 ] ) == true ) { RemovePlatform( "PLATFORM_20" ); }  ++ i;
		
		if( CheckEvent( i , 33 , 1 , tS_.@event[ 76 ] , mS_.bmpPlatform[ 20 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 33 , 4 , tS_.@event[ 77 ] , mS_.bmpPlatform[ 20 ] ) == true ) { AddPlatform( 20 ); }  ++ i;
		
		if( CheckEvent( i , 40 , 7 , tS_.@event[ 78 ] , mS_.bmpPlatform[ 20 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 40 , 10 , tS_.@event[ 79 ] , mS_.bmpPlatform[ 20 ] ) == true ) { RemovePlatform( "PLATFORM_21" ); }  ++ i;
		
		// Platform 21 has only a release pair and no retirement check after it; platforms 33, 27
		// and 30 below are the same.
		if( CheckEvent( i , 39 , 1 , tS_.@event[ 80 ] , mS_.bmpPlatform[ 21 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 39 , 4 , tS_.@event[ 81 ] , mS_.bmpPlatform[ 21 ] ) == true ) { AddPlatform( 21 ); }  ++ i;
		
		if( CheckEvent( i , 24 , 2 , tS_.@event[ 84 ] , mS_.bmpPlatform[ 22 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 24 , 5 , tS_.@event[ 85 ] , mS_.bmpPlatform[ 22 ] ) == true ) { AddPlatform( 22 ); }  ++ i;
		
		if( CheckEvent( i , 34 , 8 , tS_.@event[ 86 ] , mS_.bmpPlatform[ 22 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 34 , 11 , tS_.@event[ 87 ] , mS_.bmpPlatform[ 22 ] ) == true ) { RemovePlatform( "PLATFORM_23" ); }  ++ i;
		
		if( CheckEvent( i , 14 , 3 , tS_.@event[ 88 ] , mS_.bmpPlatform[ 23 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 14 , 6 , tS_.@event[ 89 ] , mS_.bmpPlatform[ 23 ] ) == true ) { AddPlatform( 23 ); }  ++ i;
		
		if( CheckEvent( i , 20 , 9 , tS_.@event[ 90 ] , mS_.bmpPlatform[ 23 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 20 , 12 , tS_.@event[ 91 ] , mS_.bmpPlatform[ 23 ] ) == true ) { RemovePlatform( "PLATFORM_24" ); }  ++ i;
		
		if( CheckEvent( i , 10 , 1 , tS_.@event[ 92 ] , mS_.bmpPlatform[ 24 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 10 , 4 , tS_.@event[ 93 ] , mS_.bmpPlatform[ 24 ] ) == true ) { AddPlatform( 24 ); }  ++ i;
		
		if( CheckEvent( i , 19 , 7 , tS_.@event[ 94 ] , mS_.bmpPlatform[ 24 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 19 , 10 , tS_.@event[ 95 ] , mS_.bmpPlatform[ 24 ] ) == true ) { RemovePlatform( "PLATFORM_25" ); }  ++ i;
		
		if( CheckEvent( i , 26 , 2 , tS_.@event[ 96 ] , mS_.bmpPlatform[ 25 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 26 , 5 , tS_.@event[ 97 ] , mS_.bmpPlatform[ 25 ] ) == true ) { AddPlatform( 25 ); }  ++ i;
		
		if( CheckEvent( i , 33 , 8 , tS_.@event[ 98 ] , mS_.bmpPlatform[ 25 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 33 , 11 , tS_.@event[ 99 ] , mS_.bmpPlatform[ 25 ] ) == true ) { RemovePlatform( "PLATFORM_26" ); }  ++ i;
		
		if( CheckEvent( i , 36 , 2 , tS_.@event[ 100 ] , mS_.bmpPlatform[ 33 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 36 , 5 , tS_.@event[ 101 ] , mS_.bmpPlatform[ 33 ] ) == true ) { AddPlatform( 33 ); }  ++ i;
		
		if( CheckEvent( i , 32 , 3 , tS_.@event[ 104 ] , mS_.bmpPlatform[ 26 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 32 , 6 , tS_.@event[ 105 ] , mS_.bmpPlatform[ 26 ] ) == true ) { AddPlatform( 26 ); }  ++ i;
		
		if( CheckEvent( i , 39 , 9 , tS_.@event[ 106 ] , mS_.bmpPlatform[ 26 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 39 , 12 , tS_.@event[ 107 ] , mS_.bmpPlatform[ 26 ] ) == true ) { RemovePlatform( "PLATFORM_27" ); }  ++ i;
		
		if( CheckEvent( i , 38 , 3 , tS_.@event[ 108 ] , mS_.bmpPlatform[ 27 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 38 , 6 , tS_.@event[ 109 ] , mS_.bmpPlatform[ 27 ] ) == true ) { AddPlatform( 27 ); }  ++ i;
		
		if( CheckEvent( i , 21 , 1 , tS_.@event[ 112 ] , mS_.bmpPlatform[ 28 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 21 , 4 , tS_.@event[ 113 ] , mS_.bmpPlatform[ 28 ] ) == true ) { AddPlatform( 28 ); }  ++ i;
		
		if( CheckEvent( i , 28 , 7 , tS_.@event[ 114 ] , mS_.bmpPlatform[ 28 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 28 , 10 , tS_.@event[ 115 ] , mS_.bmpPlatform[ 28 ] ) == true ) { RemovePlatform( "PLATFORM_29" ); }  ++ i;
		
		if( CheckEvent( i , 25 , 2 , tS_.@event[ 116 ] , mS_.bmpPlatform[ 29 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 25 , 5 , tS_.@event[ 117 ] , mS_.bmpPlatform[ 29 ] ) == true ) { AddPlatform( 29 ); }  ++ i;
		
		if( CheckEvent( i , 37 , 8 , tS_.@event[ 118 ] , mS_.bmpPlatform[ 29 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 37 , 11 , tS_.@event[ 119 ] , mS_.bmpPlatform[ 29 ] ) == true ) { RemovePlatform( "PLATFORM_30" ); }  ++ i;
		
		if( CheckEvent( i , 39 , 3 , tS_.@event[ 120 ] , mS_.bmpPlatform[ 30 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 39 , 6 , tS_.@event[ 121 ] , mS_.bmpPlatform[ 30 ] ) == true ) { AddPlatform( 30 ); }  ++ i;
		
		if( CheckEvent( i , 33 , 3 , tS_.@event[ 124 ] , mS_.bmpPlatform[ 31 ] ) == true ) {  }  ++ i;
		if( CheckEvent( i , 33 , 6 , tS_.@event[ 125 ] , mS_.bmpPlatform[ 31 ] ) == true ) { AddPlatform( 31 ); }  ++ i;
		
		if( CheckEvent( i , 40 , 9 , tS_.@event[ 126 ] , mS_.bmpPlatform[ 31 ] ) == true ) {  }  ++ i;
		// The name passed here must match the platform GameObject's name exactly, because
		// RemovePlatform looks it up with GameObject.Find.
		if( CheckEvent( i , 40 , 12 , tS_.@event[ 127 ] , mS_.bmpPlatform[ 31 ] ) == true ) { RemovePlatform( "PLATFORM_32" ); }  ++ i;
	}
	
	/// <summary>
	/// Creates one engine from mainScript.prefabsEngines[i] at (9999, 9999, 9999) with identity
	/// rotation, then calls SetzeFeaturesFuerFremdEngine on its engineScript. i must lie inside
	/// prefabsEngines. mainScript is looked up again here rather than read from the cached mS_.
	/// </summary>
	public virtual void AddEngine( int i ) {
		GameObject temp = (GameObject)Instantiate( ((mainScript)GetComponent(typeof(mainScript)))  .prefabsEngines[  i  ] , new Vector3( 9999 , 9999 , 9999 ), Quaternion.identity);
		// The prefab must carry an engineScript, because the cast and the call on the next line
		// depend on it.
		engineScript target = ((engineScript)temp.GetComponent(typeof(engineScript)))  ;
		target.SetzeFeaturesFuerFremdEngine();
	}
	
	/// <summary>
	/// Creates one instance of mainScript.prefabsPlatforms[i] at the same fixed position AddEngine
	/// uses. It keeps no reference and, unlike AddEngine, calls nothing on the new object.
	/// </summary>
	public virtual void AddPlatform( int i ) {
		Instantiate( ((mainScript)GetComponent(typeof(mainScript)))  .prefabsPlatforms[  i  ] , new Vector3( 9999 , 9999 , 9999 ), Quaternion.identity);
	}
	
	/// <summary>
	/// Retires a platform by name rather than destroying it. It logs the name, finds the GameObject
	/// called pName, and sets removed to true and marketshare to 0 on its platformScript; the
	/// object itself stays in the scene.
	/// </summary>
	public virtual void RemovePlatform( string pName ) {
		// The concatenation is already a string, so Coerce hands it to Debug.Log as it is.
		Debug.Log(RuntimeServices.Coerce( "RemovePlatform: " + pName , typeof(string)));
		platformScript target = ((platformScript)GameObject.Find( pName ).GetComponent(typeof(platformScript)))  ;
		// Unity's implicit bool on a component is false when GetComponent found no platformScript,
		// so the two fields are written only when the component is present.
		if(  target  ) {
			target.removed = true;
			target.marketshare = 0;
		}
	}
	
	/// <summary>
	/// Draws the event popup as a 500 by 500 group centered on the screen; on a 1920 by 1080 screen
	/// the group starts at (710, 290). The page frame titled text[38] is drawn on every call, but
	/// the button, picture and message appear only once mS_.sideScale is at least 0.9. It uses the
	/// immediate-mode GUI API, so it only works when called during GUI event handling.
	/// </summary>
	public virtual void GUI_Event() {
		GUI.BeginGroup(new Rect(  Screen.width * .5f - 250 , Screen.height * .5f - 250 , 500 , 500 ));
		mS_.RenderSeite(new Rect( 0 , 0 , 500 , 500 ), tS_.text[ 38 ] , 0 , -2 , -2 , null, string.Empty);
		// Every BeginGroup needs a matching EndGroup. On this short path only the outer group is
		// open, so one EndGroup closes it; the other path opens an inner group and closes both.
		if( !((mS_.sideScale >= .9f)) ) GUI.EndGroup();
		else {
			// The close button is centered horizontally near the bottom of the panel, since 125
			// plus half of 250 is 250. Clicking it sets menuState back to 0, which is what lets
			// CheckEvent fire the next pending event.
			if( mS_.Button(new Rect( 125 , 430 , 250 , 40 ), ((textScript)GetComponent(typeof(textScript)))  .text[  39  ], ((textScript)GetComponent(typeof(textScript)))  .hints[  14  ], mS_.bmpTextures[  28  ], mS_.bmpTextures[  29  ], 20 ) ) {
				mS_.menuState = 0;
				mS_.ResetScale();
			}
			// The inner group starts 35 pixels right and 80 pixels down inside the panel, and all
			// coordinates below are relative to it.
			GUI.BeginGroup(new Rect( 35 , 80 , 460 , 460 ));
			// offset is the vertical start of the message. It grows by the picture height plus a
			// 10-pixel gap when a picture is drawn.
			int offset = 0;
			if(  ((mainScript)GetComponent(typeof(mainScript)))  .eventPic ) {
				int width = ((mainScript)GetComponent(typeof(mainScript)))  .eventPic.width;
				int height = ((mainScript)GetComponent(typeof(mainScript)))  .eventPic.height;
				// Width and height are capped at 180 separately. A 300 by 120 texture is drawn in
				// a 180 by 120 rectangle, while a 100 by 100 texture keeps its own size.
				if( width  >  180 ) width = 180;
				if( height  >  180 ) height = 180;
				// 250 is the panel's center and 35 undoes the inner group's left shift, so the
				// picture is centered on the panel. A 180-wide picture lands at x 125 in the
				// group, which spans 160 to 340 in the panel, centered on 250.
				mS_.RenderPic( new Rect( 250 - width * .5f - 35 , 0  , width , height ) ,  ((mainScript)GetComponent(typeof(mainScript)))  .eventPic );
				offset += ( height + 10 );
			}	
			// The message box is 430 by 180 and starts at offset. With a 180-high picture the text
			// begins at y 190, and with no picture it begins at 0. An empty eventString draws
			// nothing.
			if(  ((mainScript)GetComponent(typeof(mainScript)))  .eventString.Length  >  0 ) mS_.TextAlign(new Rect( 0 , 0 + offset , 430 , 180 ),  ((mainScript)GetComponent(typeof(mainScript)))  .eventString , 18 , false, Color.black, Color.black, TextAnchor.UpperCenter);
			// Closes the inner group first, then the outer panel group.
			GUI.EndGroup();
			GUI.EndGroup();
		}
	}
	
	/// <summary>
	/// Has an empty body, and nothing in this class calls it.
	/// </summary>
	public virtual void Main() {
	}
	
}
