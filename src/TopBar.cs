/*
 * Component holding one UI Text reference; UIManager's topBar field points to one.
 */
using UnityEngine;
public class TopBar : MonoBehaviour
{
    public UnityEngine.UI.Text fuelText;
}
