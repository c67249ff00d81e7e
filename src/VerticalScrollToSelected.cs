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
		
		// maxPosition is the scrollable range. currentY converts the current normalized position
		// into the same units as selectedPosition.
		var maxPosition = m_ContentRectTransform.rect.height - m_RectTransform.rect.height;
		// Content no taller than the view has nowhere to scroll.
		if (maxPosition <= 0)
			return;
		var selectedPosition = m_ContentRectTransform.rect.height - itemPosition.y;
		
		var currentY = m_ScrollRect.normalizedPosition.y * maxPosition;
		
		//rajouter de la marge		
		var lowerBound = currentY - m_SelectedRectTransform.rect.height/2f;
		var upperBound = currentY + (m_SelectedRectTransform.rect.height/2f);
				
		// The target is selectedPosition plus half the item height in this branch, and minus half in
		// the next. For example, content 1000 and view 400 give a range of 600. With the view at y
		// 0 and an item 100 tall at y -650, selectedPosition is 350 and currentY at 0.5 is 300. The
		// target is then 400, which normalizes to 0.667.
		if (selectedPosition > lowerBound)
		{
			//item prend plus de moitié du haut
			var diff = selectedPosition - lowerBound;
			var newPosition = currentY + diff;
			var newNormalizedPosition = newPosition / maxPosition;
			
			//don't adjust if already is close the position
			if (!Mathf.Approximately(m_ScrollRect.verticalNormalizedPosition, newNormalizedPosition))
			{				
				// Lerp covers a fraction scrollSpeed*deltaTime of the gap each frame, clamped at
				// 1. For example, 10 × 0.016 = 0.16 moves 0.5 to about 0.527. The horizontal
				// position is also eased toward 0.
				m_ScrollRect.normalizedPosition = Vector2.Lerp(m_ScrollRect.normalizedPosition, new Vector2(0f,newNormalizedPosition), scrollSpeed * Time.deltaTime);				
			}
		}
		else if (selectedPosition < upperBound)
		{
			//item prend plus de moitié du bas
			var diff = selectedPosition - upperBound;
			var newPosition = currentY + diff;
			var newNormalizedPosition = newPosition / maxPosition;
			
			//don't adjust if already is close the position
			if (!Mathf.Approximately(m_ScrollRect.verticalNormalizedPosition, newNormalizedPosition))
			{				
				m_ScrollRect.normalizedPosition = Vector2.Lerp(m_ScrollRect.normalizedPosition, new Vector2(0f,newNormalizedPosition), scrollSpeed * Time.deltaTime);				
			}
		}
	}
}
