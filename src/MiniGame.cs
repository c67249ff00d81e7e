/*
 * Runs a card-picking mini game, checked with the server before play, whose winnings are saved to
 * the server. Each Turn deals one bad card among good ones, then fades and shuffles them before
 * waiting for Choose. A good pick offers to take the winnings or play on, and a bad pick resets
 * the count. Taking the winnings passes through an optional rewarded video to SaveGame. turnNumber
 * grows by 2 per good step, and the gain is turnNumber times GainPerTurn.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Prime31;
using System.Collections.Generic;

public class MiniGame : MonoBehaviour {

	static private MiniGame Instance = null;

	public string urlCanPlayMiniGame= "gateway.php?action=checkMiniGame";

	public string urlSaveGame = "gateway.php?action=saveMiniGame";

	public GameObject[] ToHide;
	public GameObject Panel;
	public GameObject[] CardSlots;
	public Sprite BadDrawSprite;
	public Sprite GoodDrawSprite;
	public Sprite BackSprite;
	public bool[] Slots;
	public bool[] SlotsAvailable;
	public float FadeCardDelay=0.25f;
	public float FadeCardTime=0.6f;
	public int GainPerTurn = 10;
	public Text Expli;
	public int turnNumber;
	bool PlayerMustChoose;
	public GameObject StartBtn;
	public GameObject Pastille;


	// Use this for initialization
	void Start () {
		Instance = this;
	}

	static public MiniGame GetInstance(){ 
		if (Instance == null) {
			Instance = new MiniGame();
		}
		return Instance;
	}
	

	public void LaunchGame(){
		GetWWWCrypt W = GetWWWCrypt.GetInstance();
		  SortedDictionary<string,string> SD = new SortedDictionary<string,string>();
		
		// Registered before the request, so the back button works while waiting. Both failure
		// branches unregister it.
		BackButton.GetInstance().Register(Close);
		
		W.POST(urlCanPlayMiniGame, SD, delegate(SortedDictionary<string,string> SD2) {
		
			// Play is allowed only when ok is 1. Any other reply clears the badges and reports
			// that the game was already played, and a connection failure reloads Main.
			if( SD2.ContainsKey("ok") && int.Parse(SD2["ok"])==1){
				HideGO();
				StartBtn.SetActive(true);

				turnNumber=0;
				Panel.GetComponent<TweenUIPosition>().PlayForward();
				EventSystem.current.SetSelectedGameObject(StartBtn);

			}else{
				BackButton.GetInstance().Unregister(Close);
				Pastille.GetComponent<Pastille>().SetBadge(0);
				for (int i=0;i<PastillePointer.GetInstance().pastille.Length;i++){
					PastillePointer.GetInstance().pastille[i].GetComponent<Pastille>().Refresh();
				}

				Alert.GetInstance().Display(
					delegate () {
						EventSystem.current.SetSelectedGameObject(GameObject.Find("MenuBtn"));
					},
					i18n.GetInstance().getTranslation("ERROR_MINIGAME_DEJA_JOUE"));
			}
				
		}, delegate(){
			BackButton.GetInstance().Unregister(Close);
			Alert.GetInstance().Display(
				delegate () {
					Application.LoadLevelAsync("Main");
				},
				i18n.GetInstance().getTranslation("ERROR_CONNEXION_SERVER"));
		});
}
		public void Close(){
			CloseGame(false);
		}

	public void Turn(){

		PlayerMustChoose=false;
		// Adds 2, capped at the last slot index, which is 4 with five slots.
		turnNumber++;
		turnNumber++;
		if (turnNumber > CardSlots.Length-1)
			turnNumber = CardSlots.Length-1;

		Slots = new bool[CardSlots.Length];
		// Exactly one bad card, at index 0 before the shuffle.
		for (int i=0;i<CardSlots.Length;i++)
			Slots[i] = (i<1)?false:true;
		
		Shuffle (Slots);
		
		for (int i=0;i<CardSlots.Length;i++)
			CardSlots[i].GetComponent<Image>().sprite = (Slots[i])?GoodDrawSprite:BadDrawSprite;
		
		SlotsAvailable = new bool[CardSlots.Length]; 
		for (int i=0;i<CardSlots.Length;i++)
			SlotsAvailable[i]=true;
		
		StartCoroutine(_Turn());
	}

	IEnumerator _Turn(){

		//disparition
		yield return new WaitForSeconds(FadeCardTime);
		for (int i=0;i<CardSlots.Length;i++)
			iTween.ValueTo(CardSlots[i], iTween.Hash("delay", Random.Range(0,FadeCardDelay), "from", 1f, "to", 0f, "time", FadeCardTime*Random.Range(0.8f, 1.2f), "easetype", "linear", "onupdate", "setAlpha"));
		
		// Waits out the longest possible tween. With the defaults that is 0.25 + 0.6 × 1.2 = 0.97
		// s.
		yield return new WaitForSeconds(FadeCardDelay+FadeCardTime*1.2f);
		
		for (int i=0;i<CardSlots.Length;i++)
			CardSlots[i].GetComponent<Image>().sprite = BackSprite;
		
		for (int i=0;i<CardSlots.Length;i++)
			iTween.ValueTo(CardSlots[i], iTween.Hash("delay", Random.Range(0,FadeCardDelay), "from", 0f, "to", 1f, "time", FadeCardTime*Random.Range(0.8f, 1.2f), "easetype", "linear", "onupdate", "setAlpha"));
		
		yield return new WaitForSeconds(FadeCardDelay+FadeCardTime*1.2f);
		
		Expli.text = i18n.GetInstance().getTranslation("MINIGAME_SHUFFLE");
		
		// Reshuffled while the cards face down. The cards fly out and back to their own places, so
		// the face-up layout no longer shows where the bad card is.
		Shuffle (Slots);
		
		// Cards gather on slot 2, so at least three slots are needed.
		Vector3 center = CardSlots[2].transform.position;
		
		Vector3[] pos = new Vector3[CardSlots.Length];
		
		for (int i=0;i<CardSlots.Length;i++){
			pos[i] = CardSlots[i].transform.position;
			// iTween calls setPosition and setAlpha on each card, so every card needs a component
			// with those methods, such as MiniGameCardSlotFX.
			iTween.ValueTo(CardSlots[i], iTween.Hash("delay", Random.Range(0,FadeCardDelay*0.7f), "from", CardSlots[i].transform.position, "to", center, "time", FadeCardTime*Random.Range(0.3f, 0.8f), "easetype", "easeInQuad", "onupdate", "setPosition"));
		}
		yield return new WaitForSeconds(FadeCardDelay+FadeCardTime*0.8f);
		for (int i=0;i<CardSlots.Length;i++){
			iTween.ValueTo(CardSlots[i], iTween.Hash("delay", Random.Range(0,FadeCardDelay*0.7f), "from", center, "to", pos[i], "time", FadeCardTime*Random.Range(0.3f, 0.8f), "easetype", "easeInQuad", "onupdate", "setPosition"));
		}
		yield return new WaitForSeconds(FadeCardDelay+FadeCardTime*0.8f);
		Expli.text = i18n.GetInstance().getTranslation("MINIGAME_CHOOSE");
		
		PlayerMustChoose=true;
		for (int i=0;i<CardSlots.Length;i++){
			if(SlotsAvailable[i]){
				EventSystem.current.SetSelectedGameObject(CardSlots[i]);
				break;
			}
		}

	}

	/// <summary>
	/// Plays on without a new deal. Picked cards stay unavailable and the bad card is now among
	/// fewer cards.
	/// </summary>
	public void TurnRapide(){
		Expli.text = i18n.GetInstance().getTranslation("MINIGAME_CHOOSE");
		turnNumber+=2;
		PlayerMustChoose=true;
	}
	
	public void Choose (int ind){
		// Ignores picks during animations and on cards already picked.
		if(!PlayerMustChoose)
			return;
		if(!SlotsAvailable[ind])
			return;
		
		SlotsAvailable[ind]=false;
		PlayerMustChoose =false;
		
		Expli.text = "";
		StartCoroutine(ShowChoosenCard(ind));
		
	}

	IEnumerator ShowChoosenCard(int ind){
		iTween.ValueTo(CardSlots[ind], iTween.Hash("from", 1f, "to", 0f, "time", FadeCardTime, "easetype", "linear", "onupdate", "setAlpha"));
		
		yield return new WaitForSeconds(FadeCardTime);

		// When turnNumber is 2, as on the first pick after a start, a bad pick becomes good. The
		// bad card moves to the next slot, wrapping at the end, so this pick always wins.
		if (turnNumber == 2 && Slots[ind] == false) {
			int retourne = (ind + 1) % Slots.Length;
			Slots[ind] = true;
			Slots [retourne] = false;
		}



		CardSlots[ind].GetComponent<Image>().sprite = (Slots[ind])?GoodDrawSprite:BadDrawSprite;
		
		iTween.ValueTo(CardSlots[ind], iTween.Hash("from", 0f, "to", 1f, "time", FadeCardTime, "easetype", "linear", "onupdate", "setAlpha"));
		
		if(Slots[ind]){
			// With five slots, good picks at turnNumber 2, 4 and 6 offer the choice, and the first
			// shows 2 × 10 = 20. At 8 the game is won outright: 2 is added and the message shows
			// 100.
			if(turnNumber/2 < CardSlots.Length-1){
				Confirm.GetInstance().Display(
					delegate() {
						 WantToSeeAVideo();
				}, 
					delegate(){
						TurnRapide();
				},
					i18n.GetInstance().getTranslation("MINIGAME_STEP_WIN").Replace("$x", (turnNumber*GainPerTurn).ToString()),
					i18n.GetInstance().getTranslation("MINIGAME_PRENDRE"),
					i18n.GetInstance().getTranslation("MINIGAME_GAGNER_PLUS")
					);
				
			}else{
				turnNumber+=2;
				Alert.GetInstance().Display(
					delegate() {
						 WantToSeeAVideo();
				},
						i18n.GetInstance().getTranslation("MINIGAME_GAME_WIN").Replace("$x", (turnNumber*GainPerTurn).ToString())
					);
			}
		}
		else{
			PlaySound(GameObject.Find("Sounds/Sound_ui"), "rire_cassidy");
			Alert.GetInstance().Display(
				delegate() {
					// After a loss, the count returns to zero and nothing is saved.
					StartBtn.SetActive(true);
					turnNumber=0;
			},
					i18n.GetInstance().getTranslation("MINIGAME_STEP_LOSE")
				);
		}
	}

	private void PlaySound(GameObject GOSound, string file){
		AudioSource S = GOSound.GetComponent<AudioSource>();
		S.clip = Resources.Load("Sounds/"+file, typeof(AudioClip)) as AudioClip;
		S.volume = 1;
		S.Play();
	}

	public void CloseGame(bool displayAds){
		ShowGO();
		Panel.GetComponent<TweenUIPosition>().PlayReverse();
		
		BackButton.GetInstance().Unregister(Close);
		
		EventSystem.current.SetSelectedGameObject(GameObject.Find("MenuBtn"));

	}


	void HideGO(){
        for (int i = 0; i < ToHide.Length; i++)
        {
            if(ToHide[i] != null)
              ToHide[i].SetActive(false);
        }
	}
	void ShowGO(){
        for (int i = 0; i < ToHide.Length; i++)
        {
            if (ToHide[i] != null)
                ToHide[i].SetActive(true);
        }
	}
	
	void WantToSeeAVideo(){
		// Both sources ask the same question, and either answer leads to SaveGame, which runs on
		// yes only after the video finishes.
		if (MyIronSource.GetInstance ().Available ()) {
			Confirm.GetInstance ().Display (SeeAVideo, SaveGame, i18n.GetInstance ().getTranslation ("VIDEO_APRES_MINIJEU"), i18n.GetInstance ().getTranslation ("OUI"), i18n.GetInstance ().getTranslation ("NON"));
		} else if (MyVidCoin.GetInstance().VideoAvailable) {
			Confirm.GetInstance ().Display (SeeAVideo, SaveGame, i18n.GetInstance ().getTranslation ("VIDEO_APRES_MINIJEU"), i18n.GetInstance ().getTranslation ("OUI"), i18n.GetInstance ().getTranslation ("NON"));
		} else {
			SaveGame ();
		}
		// The panel closes at once, while the dialog and the save carry on.
		CloseGame(false);
	}

	void SeeAVideo(){
		if (MyIronSource.GetInstance ().Available ()) {
			MyIronSource.GetInstance().PlayVideo(delegate(){
				// A finished video adds 3 before saving, so 2 becomes 5 and the energy sent rises
				// from 20 to 50.
				turnNumber+=3;
				SaveGame();

				 Debug.Log("see a video MyIronSource ");
			});
		}else if (MyVidCoin.GetInstance().VideoAvailable){
			MyVidCoin.GetInstance().PlayVideo(delegate(){
				turnNumber+=3;
				SaveGame();

				Debug.Log("see a video MyVidCoin ");
			});
		}
	}


	public void SaveGame(){

		Pastille.GetComponent<Pastille>().SetBadge(0);
		for (int i=0;i<PastillePointer.GetInstance().pastille.Length;i++){
			PastillePointer.GetInstance().pastille[i].GetComponent<Pastille>().Refresh();
		}
		

		MyGameAnalytics.GetInstance().TrackProgress("MiniGame:SaveGame");
		
		GetWWWCrypt W = GetWWWCrypt.GetInstance();
		  SortedDictionary<string,string> SD = new SortedDictionary<string,string>();
		  SD.Add ("turnNumber", turnNumber.ToString ());
		SD.Add ("nrj_win", (turnNumber*GainPerTurn).ToString ());
		  W.POST(urlSaveGame, SD, CallbackSaveGame, delegate()
		  {
			  Alert.GetInstance().Display(
				  delegate () {
					  Application.LoadLevelAsync("Main");
				  },
				i18n.GetInstance().getTranslation("ERROR_CONNEXION_SERVER"));
		  });
		
		
		
		StartBtn.SetActive(true);
	}

	void CallbackSaveGame(SortedDictionary<string,string> SD){
		// Without ok equal to 1 the reply is reported as already played. With it, a message
		// appears only when the granted energy is above zero.
		if(SD.ContainsKey("ok") && int.Parse(SD["ok"])==1){


if (SD.ContainsKey("energie_minijeu") && int.Parse(SD["energie_minijeu"]) > 0) {

  Alert.GetInstance().Display(
    delegate () {

           },
    i18n.GetInstance().getTranslation("MINIGAME_GAIN_X").Replace("$x", SD["energie_minijeu"]));
}
		}else{
			Alert.GetInstance().Display(
				delegate () {
				},
				i18n.GetInstance().getTranslation("ERROR_MINIGAME_DEJA_JOUE"));
		}
	}
	
	/// <summary>
	/// Swaps each slot with a random one from itself to the end, because integer Random.Range
	/// excludes its top. This is a uniform in-place shuffle.
	/// </summary>
	void Shuffle(bool[] bArr){       
		for (int i = 0; i < bArr.Length; i++) {
			bool tmp = bArr[i];
			int r = UnityEngine.Random.Range(i, bArr.Length);
			bArr[i] = bArr[r];
			bArr[r] = tmp;
		}
	}
}
