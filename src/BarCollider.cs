using UnityEngine;

public class BarCollider : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Empty trigger handler; a contact with this object has no effect here.
    /// </summary>
    private void OnTriggerEnter(Collider other)

    {

    }
}
