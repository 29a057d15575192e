using UnityEngine;

public class ADRemove : MonoBehaviour {

    public GameObject BuyADButton;
    public GameObject BoughtADButton;
    public GameObject BuyAllButton;
    public GameObject BoughtAllButton;
    
	void Start ()
	{
        // Purchase flags are read once at Start; a purchase made later does not update these
        // buttons until the next Start.
        if(PlayerPrefs.GetInt("ad") == 1)
        {
            BoughtAD();
        }

        if (PlayerPrefs.GetInt("all") == 1)
        {
            BoughtAll();
        }
    }

    void Update () {
		
	}



    #region Before bought

    void BoughtAD()
    {
        BuyADButton.SetActive(false);
        BoughtADButton.SetActive(true);
    }

    void BoughtAll()
    {
        BuyAllButton.SetActive(false);
        BoughtAllButton.SetActive(true);
    }

    #endregion Before bought

}
