/*
 * Keeps the selected UI element visible by easing the ScrollRect's vertical normalized position
 * toward it each frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(ScrollRect))]
public class VerticalScrollToSelected : MonoBehaviour
{
	private ScrollRect m_ScrollRect;
	private RectTransform m_RectTransform;
	private RectTransform m_ContentRectTransform;
	private RectTransform m_SelectedRectTransform;
	
	private GameObject LastSelected;

	public float scrollSpeed = 10f;

	private void Awake()
	{
		m_ScrollRect = GetComponent<ScrollRect>();
		m_RectTransform = GetComponent<RectTransform>();
		m_ContentRectTransform = m_ScrollRect.content;
	}

	private void Update() {

		UpdateScrollToSelected();
	}


	private void UpdateScrollToSelected()
	{
		var selected = EventSystem.current.currentSelectedGameObject;

		// Nothing scrolls when nothing is selected. Only direct children of the content count, and
		// a selected grandchild stands for its parent slot. Anything else returns without
		// scrolling.
		if (selected == null)
			return;
		
		//grand-parent si slot ou utilise le parent direct si plus grand que le slot (dernier ancetre)
		if(selected.transform.parent == m_ContentRectTransform.transform){			
		}
		else if (selected.transform.parent.parent == m_ContentRectTransform.transform) {
			selected = selected.transform.parent.gameObject;
		}
		else {
			return;						
		}
		
		LastSelected = selected;
		m_SelectedRectTransform = selected.GetComponent<RectTransform>();
		
		
		var itemPosition = m_RectTransform.localPosition - m_SelectedRectTransform.localPosition;
		
		// maxPosition2 is the scrollable range. currentY converts the current normalized position
		// into the same units as newPosition2.
		var maxPosition2 = m_ContentRectTransform.rect.height - m_RectTransform.rect.height;
		// Content no taller than the view has nowhere to scroll.
		if (maxPosition2 <= 0)
			return;
		var newPosition2 = m_ContentRectTransform.rect.height - itemPosition.y;
		
		var currentY = m_ScrollRect.normalizedPosition.y * maxPosition2;
		
		//rajouter de la marge		
		var moitieHauteurVue = currentY - m_SelectedRectTransform.rect.height/2f;
		var moitieHauteurVue2 = currentY + (m_SelectedRectTransform.rect.height/2f);
				
		// The target is newPosition2 plus half the item height in this branch, and minus half in
		// the next. For example, content 1000 and view 400 give a range of 600. With the view at y
		// 0 and an item 100 tall at y -650, newPosition2 is 350 and currentY at 0.5 is 300. The
		// target is then 400, which normalizes to 0.667.
		if (newPosition2 > moitieHauteurVue)
		{
			//item prend plus de moitié du haut
			var diff = newPosition2 - moitieHauteurVue;
			var newPosition = currentY + diff;
			var newNormalizedPosition = newPosition / maxPosition2;
			
			//don't adjust if already is close the position
			if (!Mathf.Approximately(m_ScrollRect.verticalNormalizedPosition, newNormalizedPosition))
			{				
				// Lerp covers a fraction scrollSpeed*deltaTime of the gap each frame, clamped at
				// 1. For example, 10 × 0.016 = 0.16 moves 0.5 to about 0.527. The horizontal
				// position is also eased toward 0.
				m_ScrollRect.normalizedPosition = Vector2.Lerp(m_ScrollRect.normalizedPosition, new Vector2(0f,newNormalizedPosition), scrollSpeed * Time.deltaTime);				
			}
		}
		else if (newPosition2 < moitieHauteurVue2)
		{
			//item prend plus de moitié du bas
			var diff = newPosition2 - moitieHauteurVue2;
			var newPosition = currentY + diff;
			var newNormalizedPosition = newPosition / maxPosition2;
			
			//don't adjust if already is close the position
			if (!Mathf.Approximately(m_ScrollRect.verticalNormalizedPosition, newNormalizedPosition))
			{				
				m_ScrollRect.normalizedPosition = Vector2.Lerp(m_ScrollRect.normalizedPosition, new Vector2(0f,newNormalizedPosition), scrollSpeed * Time.deltaTime);				
			}
		}
	}
}
