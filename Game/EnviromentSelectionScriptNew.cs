/*
 * Drives a three-environment picker. The arrow buttons cycle currentEnv through 1, 2 and 3 with
 * wraparound, and BusStatus then shows the lock, buy button and price from the PlayerPrefs key
 * "Env<n>Status" (1 unlocked, 0 or missing locked). Environment 1 always counts as unlocked, and
 * EnvPrices covers only environments 2 and 3. Buying and rewarded videos change "UserCash", and
 * the Soomla lifetime product unlocks all three environments.
 */
using UnityEngine;
using Soomla.Store;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class EnviromentSelectionScriptNew : MonoBehaviour
{
    public Text cashText;
    public GameObject BuyButton, Locked;
    public int[] EnvPrices;
    public Text EnvPriceText;
    public GameObject BuyDialog, NotEnoughCashDialog, leftButton, rightButton,VideoButton;
    public GameObject Env1, Env2, Env3;
    /// <summary>
    /// 1-based index of the shown environment, kept in 1..3 and read by every navigation, buy and
    /// select handler.
    /// </summary>
    int currentEnv;

    public GameObject unlockAll;

    private void Awake()
    {
        // Subscribed in Awake, which runs before Start may initialize the store, so neither event
        // is missed; OnDestroy removes both handlers.
        StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;
        StoreEvents.OnItemPurchased += onItemPurchased;
    }

    private void OnDestroy()
    {
        StoreEvents.OnSoomlaStoreInitialized -= onSoomlaStoreInitialized;
        StoreEvents.OnItemPurchased -= onItemPurchased;
    }


    // Use this for initialization
    void Start()
    {
        currentEnv = 1;
        unlockAll.SetActive(false);
        // A static flag limits SoomlaStore.Initialize to one call per run, even when this scene
        // loads again.
        if (!GameConstant.soomlaInit){
            GameConstant.soomlaInit = true;
            SoomlaStore.Initialize(new SoomlaIAPScript());
        }
        // If the store is not ready yet, onSoomlaStoreInitialized repeats this balance check once
        // it is.
        if (StoreInventory.GetItemBalance(SoomlaIAPScript.NO_ADS_LIFETIME_PRODUCT_ID) > 0 && SoomlaStore.Initialized){
            UnLockEveryThing();
        }
        Time.timeScale = 1f;

        HideAllBuses();
        HideAllInfo();
        Env1.SetActive(true);
        cashText.text = " "+PlayerPrefs.GetInt("UserCash");

        PlayerPrefs.SetInt("Env1Status",1);


    }
    public void unlockAllButtonClicked(){
        StoreInventory.BuyItem(SoomlaIAPScript.NO_ADS_LIFETIME_PRODUCT_ID);
        
    }
    /// <summary>
    /// Marks all three environments unlocked and refreshes the current lock UI. If the unlockAll
    /// reference is null or destroyed, it hides the object named "Unlock" instead.
    /// </summary>
    public void UnLockEveryThing()
    {
        PlayerPrefs.SetInt("Env1Status", 1);
        PlayerPrefs.SetInt("Env2Status", 1);
        PlayerPrefs.SetInt("Env3Status", 1);
        BusStatus(currentEnv);
        if(unlockAll){
            unlockAll.SetActive(false);
        }
        else
            GameObject.Find("Unlock").SetActive(false);
    }
    public void onItemPurchased(PurchasableVirtualItem pvi, string payload)
    {
        // Only the lifetime product unlocks everything; other purchased items are ignored.
        if (pvi.ItemId.Equals(SoomlaIAPScript.NO_ADS_LIFETIME_PRODUCT_ID))
        {
            UnLockEveryThing();
        }
    }

    public void onSoomlaStoreInitialized()
    {
        if (StoreInventory.GetItemBalance(SoomlaIAPScript.NO_ADS_LIFETIME_PRODUCT_ID) > 0){
            UnLockEveryThing();
        }
    }
    void HideAllInfo()
    {
    }

    void Update()
    {
        // Polled every frame, so the video button is visible only while an ad is ready.
        if (Advertisement.IsReady())
        {
            VideoButton.SetActive(true);
        }
        else
        {
            VideoButton.SetActive(false);
        }
    }

    public void BackButtonClicked()
    {
        FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
        Application.LoadLevel("MainMenu");
    }
    /// <summary>
    /// Shows the previous environment, wrapping from 1 to 3, then refreshes its lock state.
    /// </summary>
    public void LeftButtonClicked()
    {
        if (currentEnv == 1)
        {
            HideAllBuses();
            Env3.SetActive(true);
        }
        else if (currentEnv == 2)
        {
            HideAllBuses();
            Env1.SetActive(true);
            HideAllInfo();
        }
        else if (currentEnv == 3)
        {
            HideAllBuses();
            Env2.SetActive(true);
            HideAllInfo();
        }

        // Updated after the branches above because they test the old value; for example, 1 becomes
        // 3 and 2 becomes 1.
        if (currentEnv == 1)
        {
            currentEnv = 3;
        }
        else
        {
            currentEnv = currentEnv - 1;
        }

        BusStatus(currentEnv);
    }

    void HideAllBuses()
    {
        Env1.SetActive(false);
        Env2.SetActive(false);
        Env3.SetActive(false);
    }

    public void RightButtonClicked()
    {
        if (currentEnv == 1)
        {
            HideAllBuses();
            Env2.SetActive(true);
            HideAllInfo();
        }
        else if (currentEnv == 2)
        {
            HideAllBuses();
            Env3.SetActive(true);
            HideAllInfo();
        }
        else if (currentEnv == 3)
        {
            HideAllBuses();
            Env1.SetActive(true);
            HideAllInfo();
        }
        // Forward wrap: 3 becomes 1; any other value rises by one.
        if (currentEnv == 3)
        {
            currentEnv = 1;
        }
        else
        {
            currentEnv = currentEnv + 1;
        }
        BusStatus(currentEnv);
    }

    void Cheat()
    {
        for (int i = 1; i <= 3; i++)
        {
            PlayerPrefs.SetInt("Env" + i + "Status", 1);
        }

    }

    /// <summary>
    /// Environment 1 always shows as unlocked. For 2 or 3, status 0, which is also what a missing
    /// key reads as, shows the lock, buy button, price and unlockAll; status 1 hides them; any
    /// other value leaves the UI unchanged.
    /// </summary>
    void BusStatus(int EnvNumber)
    {
        if (EnvNumber != 1)
        {
            int currentBusStatus = PlayerPrefs.GetInt("Env" + EnvNumber + "Status");
            if (currentBusStatus == 0)
            {
                Locked.SetActive(true);
                BuyButton.SetActive(true);
                // Prices start at environment 2, so environment 2 reads EnvPrices[0] and
                // environment 3 reads EnvPrices[1].
                EnvPriceText.text = EnvPrices[EnvNumber - 2].ToString() + " XPs";
                unlockAll.SetActive(true);
            }
            else if (currentBusStatus == 1)
            {
                HideLockAndResetPriceAfterInApp();
                unlockAll.SetActive(false);
            }
        }
        else if (EnvNumber == 1)
        {
            HideLockAndResetPriceAfterInApp();
            unlockAll.SetActive(false);
        }
    }

    void HideLockAndResetPriceAfterInApp()
    {
        // Uses the inspector reference while it is alive; otherwise it looks up the object named
        // "locked".
        if (Locked)
        {
            Locked.SetActive(false);
        }
        else
            GameObject.Find("locked").SetActive(false);

        if (BuyButton)
        {
            BuyButton.SetActive(false);
        }
        else if (BuyButton != null)
            GameObject.Find("Buy").SetActive(false);
        if (EnvPriceText)
        {
            EnvPriceText.text = string.Empty;
        }
        else if (EnvPriceText != null)
            GameObject.Find("BusPrice").GetComponent<Text>().text = string.Empty;
    }

    /// <summary>
    /// Compares UserCash with EnvPrices[currentEnv - 2]. For example, cash 300 against a price of
    /// 500 opens NotEnoughCashDialog, while cash 600 opens BuyDialog. Either way, the lock, buy and
    /// arrow buttons are hidden while the dialog is open.
    /// </summary>
    public void BuyButtonClicked()
    {
        int CurrentCash = PlayerPrefs.GetInt("UserCash");
        if (CurrentCash >= EnvPrices[currentEnv - 2])
        {
            BuyDialog.SetActive(true);
            HideLockedButtons();

        }
        else
        {
            NotEnoughCashDialog.SetActive(true);
            HideLockedButtons();
        }

    }

    void HideLockedButtons()
    {
        BuyButton.SetActive(false);
        Locked.SetActive(false);
        leftButton.SetActive(false);
        rightButton.SetActive(false);
    }

    void ShowLockedButtons()
    {
        BuyButton.SetActive(true);
        Locked.SetActive(true);
        leftButton.SetActive(true);
        rightButton.SetActive(true);
    }

    /// <summary>
    /// Closing either dialog without buying restores the buttons that HideLockedButtons hid.
    /// </summary>
    public void OkButtonNotEnoughCash()
    {
        NotEnoughCashDialog.SetActive(false);
        ShowLockedButtons();
    }
    public void NoButtonClickedBuyDialog()
    {
        BuyDialog.SetActive(false);
        ShowLockedButtons();
    }

    /// <summary>
    /// Cash is not checked again here, because BuyDialog opens only when cash covers the price; for
    /// example, 1200 cash with a price of 500 leaves 700. The lock and buy button stay hidden.
    /// </summary>
    public void YesButtonClickedBuyDialog()
    {
        //show left right buttons
        BuyDialog.SetActive(false);
        leftButton.SetActive(true);
        rightButton.SetActive(true);
        PlayerPrefs.SetInt("Env" + currentEnv + "Status", 1);
        int Creditleft = PlayerPrefs.GetInt("UserCash");
        Creditleft = Creditleft - EnvPrices[currentEnv - 2];
        PlayerPrefs.SetInt("UserCash", Creditleft);
        cashText.text = Creditleft + "";
        EnvPriceText.text = string.Empty;

    }

    public void nextButtonClicked()
    {
    }
    public void SelectButtonClicked()
    {
        int CurrentEnvStatus = PlayerPrefs.GetInt("Env" + currentEnv + "Status");
        // Environment 1 passes regardless of its stored status; a locked environment starts the
        // buy flow instead.
        if (CurrentEnvStatus == 1 || currentEnv == 1)
        {
            PlayerPrefs.SetInt("SelectedEnv", currentEnv);
            Application.LoadLevel("LevelSelection");
        }
        else
        {
            BuyButtonClicked();
        }
    }

    public void VideoButtonClicked()
    {
        // The result of the "rewardedVideo" placement arrives in HandleShowResult.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // Only a finished view pays out, adding 500 to UserCash; skipped or failed views are
            // only logged.
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                int CreditLeft = PlayerPrefs.GetInt("UserCash");
                CreditLeft += 500;
                PlayerPrefs.SetInt("UserCash", CreditLeft);
                cashText.text = CreditLeft + "";
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

}
