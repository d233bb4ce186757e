/*
 * Walks a citizen toward stopPoint in jittery random steps for a time set from that point's z,
 * jumping it to x = -4 or 4 when within one unit; after time runs out it shifts once, then may
 * vanish while free workers are under five.
 */
using UnityEngine;

public class human : MonoBehaviour
{
    [SerializeField] private landForSale stopPoint;
    private float timer;
    private bool moved;
    private void Start()
    {
        timer = 3 * stopPoint.transform.position.z;
    }


    void Update()
    {
        if (timer > 0)
        {
            this.transform.Translate(((Vector3.back * 2 + Vector3.right * 4 * Random.Range(-1, 2)) * Time.deltaTime) * Random.Range(0.1f, 0.4f));
            timer -= Time.deltaTime;
            if (this.transform.position.z < stopPoint.transform.position.z + 1)
            {
                timer -= 1;
                // Integer Random.Range excludes its maximum, so this gives -1 or 0, each half the
                // time.
                if (Random.Range(-1, 1) == -1)
                {
                    this.transform.position = Vector3.left * 4;
                }
                else
                {
                    this.transform.position = Vector3.right * 4;
                }
            }
        }
        else
        {
            if (!moved)
            {
                this.transform.Translate(Vector3.right * Random.Range(-1, 2) * 3 + Vector3.back * Random.Range(-1.5f, 1.5f));
                moved = true;
            }
            if(GameController.instance.player.selectedCity.freeWorkers < 5 && Random.Range(-1, 2) == -1)
            {
                Destroy(this.gameObject);
            }
        }
    }
}
