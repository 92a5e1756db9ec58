/*
 * Sells in-app items through Unibiller and applies each confirmed purchase to saved game state.
 * Start checks for an inventory resource, subscribes handlers to the Unibiller events and then
 * initialises the library. The Buy methods start purchases by item id. When a purchase completes,
 * the item id is turned into a number stored in Button, and onPurchased reads that number to add
 * lives to the Player's Lives component or to write PlayerPrefs flags. Button is the only state
 * shared between the completion callback and onPurchased.
 */
using UnityEngine;

public class InAppBuy:MonoBehaviour
	{
		/// <summary>
		/// Code of the item being handled: 1 to 4 are life packs, 5 is ad removal, 6 is level
		/// unlock and 0 is none. The completion callback overwrites whatever a Buy method stored,
		/// so the value acted on comes from the completed item's id.
		/// </summary>
		public int Button;
		// Use this for initialization
		public void Start ()
		{
			// you must define your purchasable unibills 
			// directly in the editor.
			if (Resources.Load("unibillInventory.json") == null) 
			{
				// Without the inventory resource the object is deactivated and no handlers are
				// subscribed, so none of the purchase logic below runs.
				Debug.LogError("You must define your purchasable inventory within the inventory editor!");
				gameObject.SetActive(false);
			} else {
				// we set up callbacks.
				Unibiller.onBillerReady += state => onInitialised ();
				Unibiller.onTransactionsRestored += success => onTransactionsRestored ();
				Unibiller.onPurchaseCancelled += item => onCancelled ();
				Unibiller.onPurchaseFailed += item => onFailed ();
				// Every other handler drops its event argument. This one uses the item because
				// onPurchased takes no parameters and learns which item was bought only through
				// Button.
				Unibiller.onPurchaseComplete += item => {
					Button = buttonFor (item.Id);
					onPurchased ();
				};

				Unibiller.Initialise ();
			}
		}

		public void BuyUnlockLevels ()
		{
			// Each Buy method pairs a Button code with the item id that buttonFor maps back to the
			// same code.
			Button = 6; // Save butt. which has been pressed
			Unibiller.initiatePurchase ("com.zenrafen.unlocklevels");
		}

		public void Buy5ExtraLives ()
		{
			Button = 1; // Save butt. which has been pressed
			Unibiller.initiatePurchase ("com.zenrafen.lives5");
		}

		public void Buy10ExtraLives ()
		{
			Button = 2; // Save butt. which has been pressed
			Unibiller.initiatePurchase ("com.zenrafen.lives10");
		}

		public void Buy20ExtraLives ()
		{
			Button = 3; // Save butt. which has been pressed
			Unibiller.initiatePurchase ("com.zenrafen.lives20");
		}

		public void Buy50ExtraLives ()
		{
			Button = 4; // Save butt. which has been pressed
			Unibiller.initiatePurchase ("com.zenrafen.lives50");
		}

		public void RemoveAdds ()
		{
			Button = 5; // Save butt. which has been pressed
			Unibiller.initiatePurchase ("com.zenrafen.addsremove");
		}

		public void RestorePurchases ()
		{
			Unibiller.restoreTransactions ();
		}

		// maps the id of a completed purchase to the button that sells it
		private static int buttonFor (string id)
		{
			// For example, a completion for the 10-life id returns 2, so onPurchased adds 10
			// lives.
			switch (id) {
			case "com.zenrafen.lives5": return 1;
			case "com.zenrafen.lives10": return 2;
			case "com.zenrafen.lives20": return 3;
			case "com.zenrafen.lives50": return 4;
			case "com.zenrafen.addsremove": return 5;
			case "com.zenrafen.unlocklevels": return 6;
			// Unknown ids give 0, which matches no branch in onPurchased, so nothing is granted.
			default: return 0;
			}
		}

		public void onCancelled ()
		{

		}

		public void onTransactionsRestored ()
		{
			Debug.Log ("Transactions restored.");
		}

		public void onFailed ()
		{
		
		}

		// all you have to do now is listen out for confirmed purchases!
		public void onPurchased ()
		{
			// Each life branch finds the Player-tagged object's Lives component, adds the pack
			// size to l and saves the new total under Life2. For example, l = 3 with the 20-life
			// pack becomes 23, which is stored. A Player-tagged object with a Lives component must
			// exist in the scene when this runs.
			if (Button == 1) {
				((Lives)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(Lives))).l = ((Lives)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(Lives))).l + 5;
				PlayerPrefs.SetInt ("Life2", ((Lives)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(Lives))).l);
				// Resetting to 0 keeps a later call from granting the same pack again until a new
				// purchase sets Button.
				Button = 0;
			}
			if (Button == 2) {
				((Lives)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(Lives))).l = ((Lives)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(Lives))).l + 10;
				PlayerPrefs.SetInt ("Life2", ((Lives)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(Lives))).l);
				Button = 0;
			}
			if (Button == 3) {
				((Lives)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(Lives))).l = ((Lives)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(Lives))).l + 20;
				PlayerPrefs.SetInt ("Life2", ((Lives)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(Lives))).l);
				Button = 0;
			}
			if (Button == 4) {
				((Lives)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(Lives))).l = ((Lives)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(Lives))).l + 50;
				PlayerPrefs.SetInt ("Life2", ((Lives)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(Lives))).l);
				Button = 0;
			}
			
			if (Button == 5) {
				PlayerPrefs.SetInt ("AddsGone", 1);
			}

			if (Button == 6) {
				// Sets 49 keys to 1, Level11 through Level77, which is seven entries in each of
				// seven groups, and then sets WorldUnlock.
				PlayerPrefs.SetInt ("Level11", 1);
				PlayerPrefs.SetInt ("Level12", 1);
				PlayerPrefs.SetInt ("Level13", 1);
				PlayerPrefs.SetInt ("Level14", 1);
				PlayerPrefs.SetInt ("Level15", 1);
				PlayerPrefs.SetInt ("Level16", 1);
				PlayerPrefs.SetInt ("Level17", 1);
				
				PlayerPrefs.SetInt ("Level21", 1);
				PlayerPrefs.SetInt ("Level22", 1);
				PlayerPrefs.SetInt ("Level23", 1);
				PlayerPrefs.SetInt ("Level24", 1);
				PlayerPrefs.SetInt ("Level25", 1);
				PlayerPrefs.SetInt ("Level26", 1);
				PlayerPrefs.SetInt ("Level27", 1);

				PlayerPrefs.SetInt ("Level31", 1);
				PlayerPrefs.SetInt ("Level32", 1);
				PlayerPrefs.SetInt ("Level33", 1);
				PlayerPrefs.SetInt ("Level34", 1);
				PlayerPrefs.SetInt ("Level35", 1);
				PlayerPrefs.SetInt ("Level36", 1);
				PlayerPrefs.SetInt ("Level37", 1);

				PlayerPrefs.SetInt ("Level41", 1);
				PlayerPrefs.SetInt ("Level42", 1);
				PlayerPrefs.SetInt ("Level43", 1);
				PlayerPrefs.SetInt ("Level44", 1);
				PlayerPrefs.SetInt ("Level45", 1);
				PlayerPrefs.SetInt ("Level46", 1);
				PlayerPrefs.SetInt ("Level47", 1);
				
				PlayerPrefs.SetInt ("Level51", 1);
				PlayerPrefs.SetInt ("Level52", 1);
				PlayerPrefs.SetInt ("Level53", 1);
				PlayerPrefs.SetInt ("Level54", 1);
				PlayerPrefs.SetInt ("Level55", 1);
				PlayerPrefs.SetInt ("Level56", 1);
				PlayerPrefs.SetInt ("Level57", 1);

				PlayerPrefs.SetInt ("Level61", 1);
				PlayerPrefs.SetInt ("Level62", 1);
				PlayerPrefs.SetInt ("Level63", 1);
				PlayerPrefs.SetInt ("Level64", 1);
				PlayerPrefs.SetInt ("Level65", 1);
				PlayerPrefs.SetInt ("Level66", 1);
				PlayerPrefs.SetInt ("Level67", 1);

				PlayerPrefs.SetInt ("Level71", 1);
				PlayerPrefs.SetInt ("Level72", 1);
				PlayerPrefs.SetInt ("Level73", 1);
				PlayerPrefs.SetInt ("Level74", 1);
				PlayerPrefs.SetInt ("Level75", 1);
				PlayerPrefs.SetInt ("Level76", 1);
				PlayerPrefs.SetInt ("Level77", 1);
				
				PlayerPrefs.SetInt("WorldUnlock", 1);
			}
		}

		public void onInitialised ()
		
		{

		}
	}
