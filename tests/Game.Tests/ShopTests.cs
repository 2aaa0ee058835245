/*
 * Drives the shop popup in the Production environment, where a purchase goes through the store and
 * GoogleIAB decides whether it is paid. GoogleIAB.Reset runs before each test, and tests that set
 * purchasesPaid clear it in finally, because the flag outlives a single test. Buy clicks a product
 * and then the buy button. Results are read from the progress and resource storages.
 */
using UnityEngine;
using Xunit;

// The shop and the store path: in Production (XML/App) a purchase goes through the store, whose
// stand-in answers unpaid unless a test's own call sets GoogleIAB.purchasesPaid.
public class ShopTests
{
	/// <summary>
	/// A product row's path is this prefix plus the product's suffix, for example Item +
	/// "episodetwo".
	/// </summary>
	private const string Item = "Shop/scrollView/scrollContainer/Item-com.sybemex.cheats4hire.";

	/// <summary>A new game's shop, opened from the main menu.</summary>
	private static void OpenShop() {
		TestGame.Fresh();
		TestGame.Boot();
		// The purchase goes through the store only in Production, so the environment is checked
		// first.
		Assert.Equal(Config.General.environments.Production, AppManager.Instance.GetEnvironment());
		Commands.Run("click MainMenu/Shop");
		PlayerLoop.Wait(1);
		Assert.NotNull(Commands.Find(Item + "episodetwo"));
	}

	private static void Buy(string product) {
		Commands.Run("click " + Item + product);
		Commands.Run("click Shop/Buy");
		PlayerLoop.RunFrames(1);
	}

	private static int Amount(Config.Resource.uuids resource) {
		return StorageManager.Instance.GetResourceStorage(resource).GetAmount();
	}

	[Fact]
	public void AnUnpaidPurchaseUnlocksNoEpisodeAndAddsNoResources() {
		GoogleIAB.Reset();
		OpenShop();
		Buy("episodetwo");
		Assert.Equal(1, ProgressStorage.Instance.GetUnlockedChapter());
		// Nor does the start's call, which reaches public methods only, as a button's delegate does.
		Assert.Equal("no public method UnlockProduct on IAPManager\n", Commands.Run("call IAPManager UnlockProduct com.sybemex.cheats4hire.episodetwo"));
		Assert.Equal(1, ProgressStorage.Instance.GetUnlockedChapter());
		// The failed purchase shows the localized PurchaseFailed message in an error box, which
		// Close removes.
		Assert.Equal(LanguageManager.Instance.GetText("UIPopupShop:PurchaseFailed"), Commands.Find("Shop/errorBox/shopErrorMessage").GetComponent<UILabel>().text);
		Commands.Run("click Shop/errorBox/Close");
		Assert.Null(Commands.Find("Shop/errorBox"));

		Commands.Run("click Shop/resourceButton");
		Buy("resourcepackagesmall");
		Assert.Equal(0, Amount(Config.Resource.uuids.Plastic));
		Assert.Equal(0, Amount(Config.Resource.uuids.UFOFragments));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void APaidPurchaseUnlocksTheEpisodeAndAddsBoughtResources() {
		GoogleIAB.Reset();
		OpenShop();
		try {
			GoogleIAB.purchasesPaid = true;
			Buy("episodetwo");
			Assert.Equal(2, ProgressStorage.Instance.GetUnlockedChapter());
			Assert.NotNull(Commands.Find(Item + "episodetwo/check"));

			Commands.Run("click Shop/resourceButton");
			Buy("resourcepackagesmall");
			foreach (Config.Resource.uuids resource in Config.Resource.typeToResource[Config.Resource.resourceType.standard]) {
				// The small package adds 200 bought units to each standard resource and 20 UFO
				// fragments.
				Assert.Equal(200, StorageManager.Instance.GetResourceStorage(resource).GetBoughtAmount());
			}
			Assert.Equal(20, Amount(Config.Resource.uuids.UFOFragments));
			TestGame.AssertNoErrors();
		}
		finally {
			GoogleIAB.Reset();
		}
	}

	[Fact]
	public void RestoreBringsAPaidEpisodeBackToANewInstall() {
		GoogleIAB.Reset();
		OpenShop();
		try {
			GoogleIAB.purchasesPaid = true;
			Buy("episodetwo");
		}
		finally {
			// Only the paid flag is cleared, so the store still holds the purchase for Restore.
			// The second OpenShop starts a fresh game, with only chapter 1 unlocked.
			GoogleIAB.purchasesPaid = false;
		}
		OpenShop();
		Assert.Equal(1, ProgressStorage.Instance.GetUnlockedChapter());
		Commands.Run("click Shop/Restore");
		Assert.Equal(2, ProgressStorage.Instance.GetUnlockedChapter());
		TestGame.AssertNoErrors();
		GoogleIAB.Reset();
	}

	[Fact]
	public void BeyondTheNextEpisodeOnlyTheSeasonPassCanBeChosen() {
		GoogleIAB.Reset();
		OpenShop();
		Commands.Run("click " + Item + "episodefour");
		// Clicking episode four doesn't turn its title yellow, while the season pass turns yellow
		// and episode two stays white.
		Assert.NotEqual(Color.yellow, Commands.Find(Item + "episodefour/titlebackground").GetComponent<UISprite>().color);
		Commands.Run("click " + Item + "seasonpass");
		Assert.Equal(Color.yellow, Commands.Find(Item + "seasonpass/titlebackground").GetComponent<UISprite>().color);
		Assert.Equal(Color.white, Commands.Find(Item + "episodetwo/titlebackground").GetComponent<UISprite>().color);
	}

	[Fact]
	public void ClosingTheShopOfANewGameGoesBackToTheMainMenu() {
		GoogleIAB.Reset();
		OpenShop();
		// In a new game, closing the shop goes back to the main menu.
		Commands.Run("click Shop/close");
		PlayerLoop.Wait(1);
		Assert.Null(Commands.Find("Shop/Buy"));
		Assert.NotNull(Commands.Find("MainMenu/NewGame"));
		TestGame.AssertNoErrors();
	}
}
