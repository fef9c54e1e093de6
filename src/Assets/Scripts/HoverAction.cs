using UnityEngine;
using UnityEngine.UI;

public class HoverAction : MonoBehaviour
{
    /// <summary>
    /// OnMouseOver and OnMouseExit only fire if the object has a collider.
    /// </summary>
    public class OnMouseOverColor : MonoBehaviour
    {
        //This is the color you want to be when the mouse is not over the GameObject.
        Color m_OriginalColor;
        //This is the color you want to be when the mouse is over the GameObject.
        Color m_MouseOverColor = Color.red;
        //This is the GameObject’s Renderer.
        MeshRenderer m_Renderer;

        /// <summary>
        /// Reading renderer.material gives this renderer its own material copy. Colour changes then
        /// leave other objects that share the material alone.
        /// </summary>
        void Start()
        {
            //Fetch the Renderer from the GameObject.
            m_Renderer = GetComponent<MeshRenderer>();
            //Set the original color to match the current color.
            m_OriginalColor = m_Renderer.material.color;
        }

        //Detect when the mouse is hovering over the GameObject.
        void OnMouseOver()
        {
            //When the mouse hovers over the GameObject, it turns to the color you assigned.
            m_Renderer.material.color = m_MouseOverColor;
        }

        //Detect when the mouse leaves the GameObject.
        void OnMouseExit()
        {
            //When the mouse is no longer hovering over the GameObject, it turns back to the original color.
            m_Renderer.material.color = m_OriginalColor;
        }
    }

}
