using UnityEngine;

/// <summary>
/// A limb with 90 hp that detaches once hp reaches 0.
/// </summary>
public class 身体 : MonoBehaviour
{
    // Start is called before the first frame update
    public int hp = 90;
    public Transform 部位;
    void Start()
    {
        // Start resets hp to 90, overriding any value set in the inspector.
        hp = 90;
    }

    // Update is called once per frame
    void Update()
    {
        if (hp <= 0)
        {

            // Dropping the joint frees the limb from its parent body.
            Destroy(gameObject.GetComponent<CharacterJoint>());
        }
    }
}
