/*
 * Drives a main menu drawn with the immediate-mode GUI, moving among a start screen, a helicopter
 * picker, help, about and a quit dialog. Five public bools hold the screen state: OnGUI draws the
 * first true one in the order start, select_car, Help, About, quit. Its buttons and the Escape
 * handler in Update set the flags together. The "music" preference keeps the sound toggle across
 * runs, and "Heli" records the chosen helicopter before level 1 is loaded.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {



	/// <summary>
	/// Picker holder; shown only while the selection screen is drawn.
	/// </summary>
	public GameObject Select_Car;
	
	//Boolean 
	public bool start;
	public bool select_car;
	public bool Help;
	public bool About;
	public bool quit;

	public GUISkin skin;
	
	//Texture to draw out
	public Texture texture_menu , Game_text , help1 , about1 , yes , no;

	public Texture play , exit, MusicON , MusicOFF , Select, about, help, exit1 , quit1;
	
	/// <summary>
	/// Music object driven by the "music" preference: 1 deactivates it, 0 activates it.
	/// </summary>
	public GameObject MusicPlay;
	
	public float aboutY;

	// Use this for initialization
	void Start () {

		// GetInt returns 0 for a key never saved, so a first run starts with music on.
		if (PlayerPrefs.GetInt("music") == 1) {
			
			MusicPlay.SetActive (false);
		}
		if (PlayerPrefs.GetInt("music") == 0) {
			
			MusicPlay.SetActive (true);
		}
		aboutY = 0f;
		
		count = 0;
		
		Select_Car.SetActive(false);
		
		start = true;
		About = false;
		Help = false;
		select_car = false;
		quit = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown (KeyCode.Escape))
		{
			// Escape on the start screen opens the quit dialog, and on any other screen returns to
			// the start screen, so a second Escape dismisses the dialog.
			if (start) {

				start = false;
				About = false;
				Help = false;
				select_car = false;
				quit = true;
			}
			else if(Help)
			{
				
				start = true;
				
				About = false;
				
				Help = false;
				
				select_car = false;
				quit = false;
				
			}
			else if(About)
			{
				
				start = true;
				
				About = false;
				
				Help = false;
				
				select_car = false;
				
				quit = false;
				
			}
			else if(select_car)
			{
				
				start = true;
				
				About = false;
				
				Help = false;
				
				select_car = false;
				
				quit = false;
				
			}
			else if(quit)
			{
				
				start = true;
				
				About = false;
				
				Help = false;
				
				select_car = false;
				
				quit = false;
				
			}
			
			
		}
	}
	
	void OnGUI()
	{
		
		GUI.skin = skin;
		
		if(start)
		{
			Select_Car.SetActive(false);
			
			GUI.DrawTexture(new Rect(0,0,Screen.width ,Screen.height), texture_menu);
			
			// Integer division sets the layout: on 1920x1080 the row starts at y = 1080 - 154 =
			// 926, and the buttons are 480 wide at x 0, 480 and 960.
			if(GUI.Button(new Rect(0 , Screen.height - Screen.height/7 , Screen.width/4 , Screen.height/2), play , guiSkin.customStyles[0] ))
			{
				start = false;
				
				About = false;
				
				Help = false;
				
				select_car = true;
				
				quit = false;
				
			}
			
			
			
			if(GUI.Button(new Rect(Screen.width/4 , Screen.height - Screen.height/7 , Screen.width/4 , Screen.height/2), help , guiSkin.customStyles[0] )){
				
				
				start = false;
				select_car = false;
				About = false;
				Help = true;
				quit = false;
				
				
			}
			
			
			if(GUI.Button(new Rect(Screen.width/2 , Screen.height - Screen.height/7 , Screen.width/4 , Screen.height/2), about, guiSkin.customStyles[0] )){
				
				
				start = false;
				
				About = true;
				
				Help = false;
				
				select_car = false;
				
				quit = false;
				
				// Besides switching to the About screen, opens an external web page.
				Application.OpenURL("https://play.google.com/store/search?q=draneren&c=apps&hl=en");
				
			}
			



			// The icon shows the current state; pressing it flips both the music object and the
			// stored value, so the next pass draws the other icon.
			if(PlayerPrefs.GetInt("music") == 1)
			{
				
				// X sits 150 pixels from the right edge at any screen size, while width and height
				// scale.
				if(GUI.Button(new Rect(Screen.width - 150 , Screen.height - Screen.height/6.6f , (Screen.width/10), (Screen.height/8)), MusicOFF , guiSkin.customStyles[0] )){
					
					MusicPlay.SetActive(true);
					
					PlayerPrefs.SetInt("music",0);
				}
				
			}
			
			
			else if(PlayerPrefs.GetInt("music") == 0)
			{
				
				if(GUI.Button(new Rect(Screen.width - 150 , Screen.height - Screen.height/6.6f , (Screen.width/10), (Screen.height/8)), MusicON , guiSkin.customStyles[0] )){
					
					MusicPlay.SetActive(false);
					
					PlayerPrefs.SetInt("music",1);
				}
			}
		}
		
		else if(select_car)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width ,(Screen.height/4)), Game_text);

			// Set active on every pass of this screen and inactive on every start-screen pass.
			Select_Car.SetActive(true);
			
			//Left
			
			if(GUI.Button(new Rect(Screen.width * 0.009f , (Screen.width/4) , (Screen.width/6), (Screen.width/4)), Next , guiSkin.customStyles[0] ))
			{
				
				// Steps forward and wraps: with three entries, count 2 becomes 3, which exceeds
				// Length - 1 = 2, so it resets to 0.
				count++;
				if (count < 0 || count > meshrenders.Length - 1)
				{
					count = 0;
				}
				hideAllThenEnableOne ();
				
			}
			
			//Right
			if(GUI.Button(new Rect(Screen.width * 0.95f , (Screen.width/4) , (Screen.width/6), (Screen.width/4)), Previous, guiSkin.customStyles[0] ))
			{
				
				
				
				// Below zero it wraps to 2, the last of the three selection branches below.
				count--;
				
				if (count < 0)
				{
					count = 2;
				}
				
				hideAllThenEnableOne ();
				
			}
			
			
			// The shown choice is written to "Heli" on every pass, so the stored value already
			// matches when Select is pressed.
			if(count == 0)
			{
				
				
				//Helicopter 1
				PlayerPrefs.SetInt("Heli",1);
				
				if(GUI.Button(new Rect(0 , Screen.height - 60, (Screen.width/4), (Screen.height/2)), Select , guiSkin.customStyles[0] ))
				{
					
					// Clears the flags and hides the picker, then calls LevelLoader.LoadLevel with
					// level 1.
					start = false;
					
					select_car = false;
					
					quit = false;
					
					Select_Car.SetActive(false);
					
					LevelLoader.LoadLevel(1);
					
				}

				
			}
			else if(count == 1)
			{
				
				
				//Helicopter 2
				PlayerPrefs.SetInt("Heli",2);
				
				if(GUI.Button(new Rect(0 , Screen.height - 60, (Screen.width/4), (Screen.height/2)), Select , guiSkin.customStyles[0] ))
				{
					
					start = false;
					
					select_car = false;
					
					quit = false;
					
					Select_Car.SetActive(false);
					
					LevelLoader.LoadLevel(1);
					
				}

			}
			else if(count == 2)
			{
				//Helicopter 3
				PlayerPrefs.SetInt("Heli",3);
				
				if(GUI.Button(new Rect(0 , Screen.height - 60, (Screen.width/4), (Screen.height/2)), Select , guiSkin.customStyles[0] ))
				{
					
					start = false;
					
					select_car = false;
					
					quit = false;
					
					Select_Car.SetActive(false);
					
					LevelLoader.LoadLevel(1);
					
				}

			}
		}
		
		else if(Help)
		{
			
			// Help and About are full-screen stretched textures; only Escape leaves them.
			GUI.DrawTexture(new Rect(0,0,Screen.width ,Screen.height), help1,ScaleMode.StretchToFill , true , 10.0f);
		}
		
		else if(About)
		{
			
			GUI.DrawTexture(new Rect(0,0,Screen.width , Screen.height), about1,ScaleMode.StretchToFill , true , 10.0f);

		}

		else if(quit)
		{
			
			GUI.DrawTexture(new Rect(0,0,Screen.width , Screen.height), quit1,ScaleMode.StretchToFill , true , 10.0f);
			
			// Both x and y come from Screen.width, so on a 1920-wide screen Yes and No sit at y =
			// 768 and are 96 pixels square.
			GUI.Label(new Rect(Screen.width * 0.25f , Screen.width * 0.25f ,Screen.width * 0.55f, Screen.width * 0.55f),exit1,guiSkin.customStyles[0]);
			
			if(GUI.Button(new Rect(Screen.width * 0.3f , Screen.width * 0.4f , Screen.width * 0.05f, Screen.width * 0.05f),yes,guiSkin.customStyles[0]))
			{
				
				Application.Quit();
				
			}
			if(GUI.Button(new Rect(Screen.width * 0.55f , Screen.width * 0.4f , Screen.width * 0.05f, Screen.width * 0.05f),no,guiSkin.customStyles[0]))
			{
				
				start = true;
				
				select_car = false;
				
				quit = false;
				
			}
			
		}

	}
	
	void Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.InversedLarge);
		Handheld.StartActivityIndicator ();
	}
	
	
	/// <summary>
	/// Static, so all MainMenu instances share it; Start resets it to 0.
	/// </summary>
	public static int count;
	public GameObject[] meshrenders;
	public float rotationSpeed;
	public static bool next;
	public static bool previous;
	public Texture Next;
	public Texture Previous;
	public static int Counter;
	public GUISkin guiSkin;
	public float distanceCurrent = 1f;
	
	/// <summary>
	/// Hides every entry, then shows the one at count, which must be a valid index.
	/// </summary>
	public void hideAllThenEnableOne() {
		for (int i = 0; i <= meshrenders.Length - 1; i++) {
			meshrenders [i].SetActiveRecursively(false);
		}
		meshrenders [count].SetActiveRecursively(true);
	}
	
}
