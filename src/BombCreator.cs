/*
 * Builds an endless stack of bomb rows above the player by recycling two pairs of rows. Start
 * places four random prefabs 15 units apart from bombY, and each may get a coin. When the player
 * reaches this trigger, the older pair is destroyed and respawned above the newest row, and the
 * trigger moves up 30 units (two rows). The b12 flag alternates which pair is recycled, so the
 * pairs take turns.
 */
using UnityEngine;

public class BombCreator : MonoBehaviour
{

    /// <summary>
    /// Random.Range(0, 6) with ints yields indices 0 to 5, so this array needs at least six
    /// prefabs.
    /// </summary>
    public GameObject[] bomb;
    GameObject bomb1, bomb2, bomb3, bomb4;
    /// <summary>
    /// Height of the next row, which every spawn advances by 15. For example, starting at 0, Start
    /// fills rows at 0, 15, 30 and 45 and leaves bombY at 60.
    /// </summary>
    public int bombY;

    /// <summary>
    /// True when bomb1 and bomb2 are the older pair and are replaced next.
    /// </summary>
    bool b12=true;

    public GameObject coin;
    
    void Start()
    {
        
        bomb1 = Instantiate(bomb[Random.Range(0, 6)]);

        // The two-argument Vector3 sets z to 0, so each row keeps its prefab x but sits at depth
        // 0.
        bomb1.transform.localPosition = new Vector3(bomb1.transform.localPosition.x,bombY);
        CreateCoin(bomb1);
        bombY += 15;
        

        bomb2 = Instantiate(bomb[Random.Range(0, 6)]);

        bomb2.transform.localPosition = new Vector3(bomb2.transform.localPosition.x, bombY);
        CreateCoin(bomb2);
        bombY += 15;

        bomb3 = Instantiate(bomb[Random.Range(0, 6)]);

        bomb3.transform.localPosition = new Vector3(bomb3.transform.localPosition.x, bombY);
        CreateCoin(bomb3);
        bombY += 15;
        

        bomb4 = Instantiate(bomb[Random.Range(0, 6)]);

        bomb4.transform.localPosition = new Vector3(bomb4.transform.localPosition.x, bombY);
        CreateCoin(bomb4);
        bombY += 15;
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    void CreateBomb()
    {
        if (b12)
        {
            // Continuing the example, the first trigger destroys rows 0 and 15 and respawns them
            // at 60 and 75, leaving bombY at 90.
            Destroy(bomb1);
            Destroy(bomb2);

            

            bomb1 = Instantiate(bomb[Random.Range(0, 6)]);
        
                bomb1.transform.localPosition = new Vector3(bomb1.transform.localPosition.x, bombY);
                CreateCoin(bomb1);
                bombY += 15;
                bomb2 = Instantiate(bomb[Random.Range(0, 6)]);
              
                bomb2.transform.localPosition = new Vector3(bomb2.transform.localPosition.x, bombY);
                CreateCoin(bomb2);
                bombY += 15;


            b12 = false;
        }
        else
        {
            Destroy(bomb3);
            Destroy(bomb4);

            

            bomb3 = Instantiate(bomb[Random.Range(0, 6)]);

            bomb3.transform.localPosition = new Vector3(bomb3.transform.localPosition.x, bombY);
            CreateCoin(bomb3);
            bombY += 15;
            bomb4 = Instantiate(bomb[Random.Range(0, 6)]);

            bomb4.transform.localPosition = new Vector3(bomb4.transform.localPosition.x, bombY);
            CreateCoin(bomb4);
            bombY += 15;

            b12 = true;
        }


    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            CreateBomb();
            // Moving up 30 matches the two rows just added, so the trigger stays two rows ahead of
            // the player.
            transform.position += new Vector3(0, 30);
        }
    }

    void CreateCoin(GameObject bombRow)
    {
        // Integer range 0 to 3, so a coin appears for about one row in four.
        if (Random.Range(0, 4) == 1)
        {
            GameObject newCoin = Instantiate(coin);
            // bombY has not yet been advanced for this row, so the coin sits 6 units below the
            // row's height.
            newCoin.transform.position = new Vector3(bombRow.transform.localPosition.x,bombY-6);
            // Parenting the coin to the row means destroying the row also destroys its coin.
            newCoin.transform.SetParent(bombRow.transform);
        }
    }


}
