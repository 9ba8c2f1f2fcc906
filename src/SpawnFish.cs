/*
 * At start, spawns numObjects randomly chosen prefabs at random spots. The int Random.Range
 * excludes its maximum, so xRange 9 gives x in -9..8, while y is a float in -4..0.5.
 */
using UnityEngine;

public class SpawnFish : MonoBehaviour {

    public int xRange = 9;
    public int yRange;
    public int numObjects = 5;
    public GameObject[] objects;

    void Start(){
        Spawn();
    }

    void Spawn(){
        for(int i = 0;i < numObjects; i ++){
            var pos = new Vector3(
                Random.Range(-xRange,xRange),
                Random.Range(-4f, 0.5f), 
                0
                );

            int index = Random.Range(0,objects.Length);

            Instantiate(objects[index],pos,Quaternion.identity);
        }
    }

   
}
