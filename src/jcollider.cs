using UnityEngine;

public class jcollider : MonoBehaviour
{
    Vector3 screenPoint;
    Vector3 offset;
    public Vector3 pos;
    int counter;
    void Start()
    {
       

        // Starts at 1, so after the fourth star caught the count is 5.
        counter = 1;//initial counter
    }

    void OnTriggerExit(Collider other)
    {

        if (this.gameObject.name == "ba")
        {

        }

    }
    void OnTriggerStay(Collider other)
    {
        if (this.gameObject.name == "ba")//when ever we detect a collider on star named"ba"
        {
          
            Debug.Log("collision jaala ");
        }

    }
    void OnTriggerEnter(Collider other)
    {
   
        if (this.gameObject.name == "ba" && other.gameObject.tag == "tag1")//when object get collided with star
        {
            // Requires an object named "select" with an AudioSource in the scene.
            GameObject.Find("select").GetComponent<AudioSource>().Play();

            other.transform.parent = this.gameObject.transform;//set parent
            iTween.Pause(other.gameObject);//pause rotation of star
            // Zeroing the local position after reparenting puts the star at this object's pivot;
            // iTween is paused first so its animation does not move the star off that point.
            other.transform.localPosition = new Vector3(0, 0);
            
            counter++;
            Debug.Log("become child " + counter);
            if (GameObject.Find("ba").transform.childCount == 4 && counter == 5)
            {

            }
        }

    }
    void Update()
    {
      

    }
}
