/*
 * Applies localised text to the settings and purchase labels. SetLanguage stores the chosen index
 * under the Language key, then fills three settings labels and three purchase labels through
 * SetText and BuyText, which also set the font style. Start separately fills the two price labels
 * with localised prices fetched from the store by product id.
 */
using UnityEngine;

public class LanguageController : MonoBehaviour
{
    /// <summary>
    /// ad099 and allWeapon299 hold prices only; SetLanguage never writes them.
    /// </summary>
    public UnityEngine.UI.Text unlockAllT, freeToContinueT, adContinueT, language, restorePurchases, mute, ad099, allWeapon299;


    void Start()
    {
		ad099.text = SA.IOSNative.StoreKit.PaymentManager.Instance.GetProductById("hunt.ad").LocalizedPrice;
		allWeapon299.text = SA.IOSNative.StoreKit.PaymentManager.Instance.GetProductById("hunt.all").LocalizedPrice;
	}


    void Update()
    {
        
    }


	/// <summary>
	/// A true flag gives normal weight and false gives bold. Callers pass true for Japanese,
	/// Chinese, Arabic and Korean, and false for the rest.
	/// </summary>
	void BuyText(string unlockAll, string freeToContinue, string adContinue, bool normalTboldF)
	{
		unlockAllT.text = unlockAll;
		freeToContinueT.text = freeToContinue;
		adContinueT.text = adContinue;
		if (normalTboldF)
		{
			unlockAllT.fontStyle = FontStyle.Normal;
			freeToContinueT.fontStyle = FontStyle.Normal;
			adContinueT.fontStyle = FontStyle.Normal;
		}
		else
		{
			unlockAllT.fontStyle = FontStyle.Bold;
			freeToContinueT.fontStyle = FontStyle.Bold;
			adContinueT.fontStyle = FontStyle.Bold;
		}
	}
	/// <summary>
	/// Uses the same flag meaning as BuyText, applied to the language, restore-purchases and mute
	/// labels.
	/// </summary>
	void SetText(string languageS, string restorepurchasesS, string muteS, bool normalTboldF)
	{
		language.text = languageS;
		restorePurchases.text = restorepurchasesS;
		mute.text = muteS;
		if (normalTboldF)
		{
			language.fontStyle = FontStyle.Normal;
			restorePurchases.fontStyle = FontStyle.Normal;
			mute.fontStyle = FontStyle.Normal;
		}
		else
		{
			language.fontStyle = FontStyle.Bold;
			restorePurchases.fontStyle = FontStyle.Bold;
			mute.fontStyle = FontStyle.Bold;
		}
	}
	/// <summary>
	/// The index order matches the mapping FirstTime uses; for example, 6 is Russian. Any number
	/// outside 0 to 11 is still stored but leaves every label unchanged.
	/// </summary>
	public void SetLanguage(int languageNumber)
	{
		PlayerPrefs.SetInt("Language", languageNumber);
		switch (languageNumber)
		{
			// English sets its settings labels inline, with the same bold result SetText would
			// give with false.
			case 0:
				language.text = "Language";
				language.fontStyle = FontStyle.Bold;
				restorePurchases.text = "Restore\nPurchases";
				restorePurchases.fontStyle = FontStyle.Bold;
				mute.text = "Mute";
				mute.fontStyle = FontStyle.Bold;
				BuyText("Unlock All Weapons", "Free To Continue", "Continue?", false);
				break;
			case 1:
				SetText("言語", "購入を復元", "ミュート", true);
				BuyText("すべての武器", "自由な復活", "復活?", true);
				break;
			case 2:
				SetText("La langue", "Restaurer\nLes Achats", "Muet", false);
				BuyText("Débloquer toutes les armes", "libre de continuer", "Continuer?", false);
				break;
			case 3:
				SetText("Sprache", "Einkäufe\nWiederherstellen", "Stumm", false);
				BuyText("Schalte alle Waffen frei", "Frei Fortfahren", "Fortfahren?", false);
				break;
			case 4:
				SetText("语言", "恢复购买", "静音", true);
				BuyText("解锁全武器", "免费复活", "复活?", true);
				break;
			case 5:
				SetText("語言", "恢復購買", "靜音", true);
				BuyText("解鎖全武器", "免費復活", "復活?", true);
				break;
			case 6:
				SetText("язык", "Восстановить\nпокупки", "безгласный", false);
				BuyText("Разблокировать все оружие", "Бесплатно продолжить", "Продолжить?", false);
				break;
			case 7:
				SetText("lingua", "Ripristinare\ngli acquisti", "muto", false);
				BuyText("Sblocca tutte le armi", "Libertà di continuare", "Continuare?", false);
				break;
			case 8:
				SetText("لغة", "استعادة المشتريات", "كتم الصوت", true);
				BuyText("فتح جميع الأسلحة", "مجانا للمتابعة", "استمر؟", true);
				break;
			case 9:
				SetText("Idioma", "Restaurar\nLas Compras", "Mudo", false);
				BuyText("Desbloquear todas las armas", "Libre para continuar", "Continuar?", false);
				break;
			case 10:
				SetText("Língua", "Restaurar\nCompras", "Mudo", false);
				BuyText("Desbloquear todas as armas", "Livre para continuar", "Continuar?", false);
				break;
			case 11:
				SetText("언어", "구매를 복원", "묵자", true);
				BuyText("모든 무기 잠금 해제", "계속하려면 무료", "계속하기?", true);
				break;
		}
	}
}
