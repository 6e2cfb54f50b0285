/*
 * Shows a tooltip panel for a building after a one-second delay. showTooltip uses Unity's
 * string-based Invoke to schedule the private method named after the building plus "Text". That
 * method fills the cost and info Text components from strings set in Start, then activates the
 * panel. AreaLeaved hides the panel and cancels pending calls, so leaving within the second keeps
 * the tooltip from appearing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tooltipp : MonoBehaviour {
    public GameObject Tooltippshow;

    public GameObject Kosten;
    public GameObject Info;

    private string HauptgebäudeKosten;
    private string HauptgebäudeInfo;

    private string FeldKosten;
    private string FeldInfo;

    private string WohnhausKosten;
    private string WohnhausInfo;



    // Use this for initialization
    void Start () {

        HauptgebäudeKosten = "Name: Hauptgebäude\nStufe: 1\nBaukosten: 100\nBauzeit: 10 min\nEnergie:  5\n";
        HauptgebäudeInfo = "liefert 5 neue Wohnplätze.\nWird benötigt um weitere Gebäude bauen zu können.";

        FeldKosten = "Name: Feld\nStufe: 1\nBaukosten: 50\nBauzeit: 10 min\nEnergie:  0\n";
        FeldInfo = "Produziert Ressourcen 5/h\n";

        WohnhausKosten = "Name: Wohnhaus\nStufe: 1\nBaukosten: 200\nBauzeit: 30 min\nEnergie:  10\n";
        WohnhausInfo = "liefert 10 neue Wohnplätze\n";
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void AreaLeaved()
    {
        Tooltippshow.SetActive(false);
        // CancelInvoke by name only drops calls to that method scheduled on this behaviour that
        // have not yet run.
        this.CancelInvoke("HauptgebäudeText");
        this.CancelInvoke("FeldText");
        this.CancelInvoke("WohnhausText");
        this.CancelInvoke("RaketeText");
    }

    public void showTooltip(string Gebäudename)
    {
        // For example "Feld" schedules FeldText one second later; calling again before it runs
        // queues a second call.
        Invoke(Gebäudename + "Text", 1);
    }

    private void HauptgebäudeText()
    {
        Kosten.GetComponent<Text>().text = HauptgebäudeKosten;
        Info.GetComponent<Text>().text = HauptgebäudeInfo;
        Tooltippshow.SetActive(true);
    }

    private void FeldText()
    {
        Kosten.GetComponent<Text>().text = FeldKosten;
        Info.GetComponent<Text>().text = FeldInfo;
        Tooltippshow.SetActive(true);
    }

    private void WohnhausText()
    {
        Kosten.GetComponent<Text>().text = WohnhausKosten;
        Info.GetComponent<Text>().text = WohnhausInfo;
        Tooltippshow.SetActive(true);
    }
}
