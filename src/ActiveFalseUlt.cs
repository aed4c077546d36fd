/*
 * Turns ability UI panels and their boxes on in stages through public calls, and shows fincoll
 * once six tracked enemies are gone. Start leaves only RangeUi visible. The Dragon, Shield and
 * Storm calls each show their own panel and box, hide the panels before it, and set the static
 * RangeForMagic.aaa and bbb to 0. The boss call shows every panel and sets both flags back to 1.
 * SwordCircle and VihrBar read aaa only in Start, so a flag change reaches only instances started
 * afterwards.
 */
using UnityEngine;

public class ActiveFalseUlt : MonoBehaviour
{
    public GameObject DragonUi;
    public GameObject ShieldUi;
    public GameObject VihrUi;
    public GameObject RangeUi;
    public GameObject BoxRange2;
    public GameObject BoxDragon;
    public GameObject BoxShield;
    public GameObject BoxStorm;
    public GameObject BoxBoss;
    public GameObject fincoll;
    public GameObject en1;
    public GameObject en2;
    public GameObject en3;
    public GameObject en4;
    public GameObject en5;
    public GameObject en6;
    // Start is called before the first frame update
    void Start( )
    {
        DragonUi.SetActive( false );
        ShieldUi.SetActive( false );
        VihrUi.SetActive( false );
        RangeUi.SetActive( true );
    }

    // Update is called once per frame
    void Update( )
    {
        // Unity's overloaded == treats destroyed objects as null, so fincoll turns on once all six
        // are destroyed or left unassigned; nothing here turns it off again.
        if(en1 == null && en2 == null && en3 == null && en4 == null && en5 == null && en6 == null )
        {
            fincoll.SetActive( true );
        }
    }
    public void GoRangeActive()
    {
        BoxRange2.SetActive( true );
    }
    public void GoDragonActive()
    {
        DragonUi.SetActive( true );
        BoxDragon.SetActive( true );
        RangeUi.SetActive( false );
        RangeForMagic.aaa = 0;
        RangeForMagic.bbb = 0;
    }
    public void GoShieldActive( )
    {
        DragonUi.SetActive( false );
        ShieldUi.SetActive( true );
        BoxShield.SetActive( true );
        RangeForMagic.aaa = 0;
        RangeForMagic.bbb = 0;
    }
    public void GoStormActive()
    {
        DragonUi.SetActive( false );
        ShieldUi.SetActive( false );
        VihrUi.SetActive( true );
        BoxStorm.SetActive( true );
        RangeForMagic.aaa = 0;
        RangeForMagic.bbb = 0;
    }
    public void GoBossActive()
    {
        DragonUi.SetActive( true );
        ShieldUi.SetActive( true );
        VihrUi.SetActive( true );
        BoxBoss.SetActive( true );
        RangeUi.SetActive( true );
        RangeForMagic.aaa = 1;
        RangeForMagic.bbb = 1;
    }
}
