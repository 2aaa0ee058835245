/*
 * Drives the research laboratory popup, which has three screens switched by animator bools: a
 * welcome screen with each character's skill points, a character screen filled by
 * PopupResearchLaboratoryCharacter, and an upgrade screen for the laboratory itself. Awake builds
 * two-way lookups between party members and navigation indexes, in the order of
 * Config.Character.partyMember, so the arrows cycle in that order. Selecting a character leaves
 * welcome mode, syncs the index and hands the storage to the character view. The welcomeScreen
 * flag decides which screen the upgrade screen returns to. Reset restores the welcome state a
 * frame later and hides the popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PopupResearchLaboratory: CCMonoBehaviour, IPopupController {

	// public
	public PopupResearchLaboratoryCharacter popupResearchLaboratoryCharacter;
	public PopupResearchLaboratorySkillAnimator popupResearchLaboratorySkillAnimator;
	public UILabel level;
	public UILabel upgrade;
	public GameObject upgradeButton;
	public UISprite arrowLeft;
	public UISprite arrowRight;
	public UIPanel welcome;
	public UILabel welcomeSkillPointsNerd;
	public UILabel welcomeSkillPointsCheerleader;
	public UILabel welcomeSkillPointsJock;
	public UILabel upgradeText;
	public UILabel upgradeConfirm;

	// private
	private bool welcomeScreen = true;
	/// <summary>
	/// This flag, not the arrow alpha, is what makes NavigateNext and NavigatePrevious do nothing.
	/// </summary>
	private bool navigationAvailable = false;
	private int navigationIndex;
	private UnityEngine.Animator animator;
	/// <summary>
	/// These lookups are filled once in Awake; Dictionary.Add throws if partyMember lists a
	/// character twice.
	/// </summary>
	private Dictionary<Config.Character.uuids, CharacterStorage>characterStorageDictionary = new Dictionary<Config.Character.uuids, CharacterStorage>();
	private Dictionary<Config.Character.uuids, int>characterToNavigationIndex = new Dictionary<Config.Character.uuids, int>();
	private Dictionary<int, Config.Character.uuids>navigationIndexToCharacter = new Dictionary<int, Config.Character.uuids>();
	private LocationStorage locationStorage;

	private void Awake(){
		// Animator
		this.animator = GetComponent<UnityEngine.Animator>();

		// Initialize LocationStorages
		int index = 0;
		foreach(Config.Character.uuids character in Config.Character.partyMember) {
			this.characterStorageDictionary.Add(character, Singleton<StorageManager>.Instance.GetCharacterStorage(character));
			this.characterToNavigationIndex.Add(character, index);
			this.navigationIndexToCharacter.Add(index, character);
			index ++;
		}
	}
	
	/// <summary>
	/// With the default None the popup stays on the welcome screen. Initialize reads Nerd,
	/// Cheerleader and Jock directly, so all three must be in partyMember or the lookup throws.
	/// </summary>
	public void Initialize(Config.Character.uuids character = Config.Character.uuids.None){

		// Initialize Navigation
		this.locationStorage = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.ResearchLaboratory);
		this.gameObject.SetActive(true);
		// Arrows start disabled on every open and are only enabled by SelectCharacter or
		// ReturnToLastScreen.
		SetNavigationAvailable(false);

		// Skill Points
		this.welcomeSkillPointsNerd.text = Helper.GetAmountText(this.characterStorageDictionary[Config.Character.uuids.Nerd].GetSkillPoints(), "Misc:SkillPoint");
		this.welcomeSkillPointsCheerleader.text = Helper.GetAmountText(this.characterStorageDictionary[Config.Character.uuids.Cheerleader].GetSkillPoints(), "Misc:SkillPoint");
		this.welcomeSkillPointsJock.text = Helper.GetAmountText(this.characterStorageDictionary[Config.Character.uuids.Jock].GetSkillPoints(), "Misc:SkillPoint");

		// Upgrade Costs
		SetUpgradeText();

		// Avoid an empty name popup when this popup was already in the background and is opened again because an item has shifted to the school's storage
		if (character != Config.Character.uuids.None) {
			SelectCharacter(character);
		}

	}

	public UnityEngine.Animator GetAnimator(){
		return this.animator;
	}

	public LocationStorage GetLocationStorage(){
		return this.locationStorage;
	}

	/// <summary>
	/// Picks the upgrade text. At max level the button is hidden. Otherwise it shows the cost
	/// against the player's dollars, then one of three messages. If IsBuyable is false, the money
	/// text is shown. If it is true, the confirm text with the cost appears only when the cheaters
	/// club level is strictly higher. For example, club 3 and laboratory 3 gives the club-level
	/// text, while club 4 and laboratory 3 gives the confirm.
	/// </summary>
	private void SetUpgradeText(){

		// Level
		this.level.text = Singleton<LanguageManager>.Instance.GetText("UIPopupResearchLaboratory:Level") + this.locationStorage.GetLevel();

		// Costs
		if(this.locationStorage.IsMaxLevel()) {
			this.upgrade.text = Singleton<LanguageManager>.Instance.GetText("UIPopupResearchLaboratory:MaxUpgrade");
			this.upgradeButton.SetActive(false);
		} else {
			this.upgrade.text = Singleton<LanguageManager>.Instance.GetText("UIPopupResearchLaboratory:NextUpgrade")
				+ this.locationStorage.GetUpgradeCosts() + " / "
				+ ProgressStorage.Instance.GetDollar() + Singleton<LanguageManager>.Instance.GetText("Misc:CurrencySymbol");
			
			if (this.locationStorage.IsBuyable()) {
				if (Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.CheatersClub).GetLevel() > this.locationStorage.GetLevel()) {
					this.upgradeText.text = Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupResearchLaboratory:UpgradeText", "{money}", this.locationStorage.GetUpgradeCosts().ToString());
					this.upgradeConfirm.gameObject.SetActive(true);
				} else {
					this.upgradeText.text = Singleton<LanguageManager>.Instance.GetText("UIPopupResearchLaboratory:UpgradeTextClubLevel");
					this.upgradeConfirm.gameObject.SetActive(false);
				}
			} else {
				this.upgradeText.text = Singleton<LanguageManager>.Instance.GetText("UIPopupResearchLaboratory:UpgradeTextMoney");
				this.upgradeConfirm.gameObject.SetActive(false);
			}
		}

	}

	/// <summary>
	/// Alpha 1 marks usable arrows and 0.5 dimmed ones.
	/// </summary>
	private void SetNavigationAvailable(bool available){
		this.navigationAvailable = available;
		if (available) {
			this.arrowLeft.alpha = 1f;
			this.arrowRight.alpha = 1f;					
		} else {
			this.arrowLeft.alpha = 0.5f;
			this.arrowRight.alpha = 0.5f;					
		}
	}

	public void NavigateNext(){

		if (this.navigationAvailable) {

			this.navigationIndex++;
	
			// Wraps around: with three members, index 2 goes to 3 and is reset to 0.
			if (this.navigationIndex > this.characterToNavigationIndex.Count - 1) {
				this.navigationIndex = 0;
			}

			// Animate
			this.animator.SetBool("CharacterVisible", false);

			// Wait for the screen to fade out and then show the character screen
			SafeInvoke("ShowCharacterScreen", 0.25f);

		}

	}

	public void NavigatePrevious(){
		
		if (this.navigationAvailable) {
			
			this.navigationIndex--;
			
			// Wraps backwards: with three members, index 0 goes to -1 and becomes 2.
			if (this.navigationIndex < 0) {
				this.navigationIndex = this.characterToNavigationIndex.Count - 1;
			}
			
			// Animate
			this.animator.SetBool("CharacterVisible", false);
			
			// Wait for the screen to fade out and then show the character screen
			SafeInvoke("ShowCharacterScreen", 0.25f);
			
		}
		
	}

	private void ShowCharacterScreen(){
		// SelectCharacter also resets navigationIndex from the lookup, so it stays the same value.
		SelectCharacter(this.navigationIndexToCharacter[this.navigationIndex]);
		this.animator.SetBool("CharacterVisible", true);
	}

	public void ShowUpgradeScreen(){
		// At max level this does nothing; SetUpgradeText has already hidden the button in that
		// case.
		if (!this.locationStorage.IsMaxLevel()){
			if (this.welcomeScreen) {
				this.animator.SetBool("WelcomeVisible", false);
			} else {
				// Arrows are disabled so navigation cannot swap characters behind the upgrade
				// screen.
				SetNavigationAvailable(false);
				this.animator.SetBool("CharacterVisible", false);
			}
			this.animator.SetBool("UpgradeVisible", true);
		}
	}
	
	public void Upgrade(){
		// ReturnToLastScreen runs whether or not the upgrade happened, so a refused upgrade still
		// closes the upgrade screen.
		if(this.locationStorage.IsUpgradeable()) {
			this.locationStorage.Upgrade();
			this.locationStorage.SaveStorage();
			SetUpgradeText();
			// The character view is only initialized after SelectCharacter, so it is refreshed
			// only when not on the welcome screen.
			if (!this.welcomeScreen) {
				this.popupResearchLaboratoryCharacter.Refresh();
			}
		}
		ReturnToLastScreen();
	}

	/// <summary>
	/// Mirrors ShowUpgradeScreen: it brings back the screen that was hidden and enables the arrows
	/// again when that screen is the character one.
	/// </summary>
	public void ReturnToLastScreen(){
		if (this.welcomeScreen) {
			this.animator.SetBool("WelcomeVisible", true);
		} else {
			SetNavigationAvailable(true);
			this.animator.SetBool("CharacterVisible", true);
		}
		this.animator.SetBool("UpgradeVisible", false);
	}

	private void SelectCharacter(Config.Character.uuids character){

		this.animator.SetBool("WelcomeVisible", false);
		this.welcomeScreen = false;

		// Navigation
		SetNavigationAvailable(true);
		// Syncing the index here makes the arrows continue from the chosen character, whether it
		// came from the welcome buttons or from Initialize.
		this.navigationIndex = this.characterToNavigationIndex[character];

		// Reset
		this.popupResearchLaboratorySkillAnimator.Reset();
		this.popupResearchLaboratoryCharacter.InitializeCharacter(this.characterStorageDictionary[character]);

	}

	// by welcome screen
	public void SelectNerd() {
		SelectCharacter(Config.Character.uuids.Nerd);
	}
	public void SelectCheerleader() {
		SelectCharacter(Config.Character.uuids.Cheerleader);
	}
	public void SelectJock() {
		SelectCharacter(Config.Character.uuids.Jock);
	}

	public void Reset() {
		// The coroutine is started by name; it waits to the end of the frame, then restores the
		// default animator bools, the welcome flag and the dimmed arrows, and hides the popup.
		StartCoroutine("ResetPopupContent");
	}

	IEnumerator ResetPopupContent() {
		yield return new WaitForEndOfFrame();
		animator.SetBool("WelcomeVisible", true);
		animator.SetBool("CharacterVisible", false);
		animator.SetBool("UpgradeVisible", false);
		animator.SetBool("SkillUpgradesVisible", true);
		welcomeScreen = true;
		SetNavigationAvailable(false);
		this.gameObject.SetActive(false);
	}

	public void Close() {
	}

}
