/*
 * Renders a non-negative integer with a fixed row of maxLength digit sprites, created on the first
 * ShowValue and reused by toggling visibility and swapping each sprite's TextureRegion.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class NumberCreater : MonoBehaviour {
	public int maxLength = 7;

	public TextureRegion[] digit = new TextureRegion[10];

	public float offset = - 10f;

	public int defaltValue;

	private List<Sprite> _digits;
	void Awake () {
	
	}

	void InitialNumbers(){
		_digits = new List<Sprite>();

		for (int i = 0; i < maxLength; i ++) {
			Sprite newSprite = Sprite.CreateSprite(digit[0]);
			newSprite.transform.parent = gameObject.transform;
			newSprite.transform.localPosition = Vector3.zero + new Vector3(offset * i,0,0);
			gameObject.transform.Translate(new Vector3(-1 * offset,0,0));
			_digits.Add(newSprite);
			_digits[i].gameObject.SetActive(false);
		}
	}

	public void ShowValue(int number){
		try {
			if (_digits == null) {
				InitialNumbers();		
			}
			
			else if (defaltValue == number) {
				return;		
			}

			for (int i = 0; i < maxLength; i ++) {
				_digits[i].gameObject.SetActive (false);			
			}

			defaltValue = number;

			// Zero and negative numbers show a single 0 in the last slot.
			if (number <= 0) {
				_digits [maxLength - 1].gameObject.SetActive (true);
				_digits [maxLength - 1].SetImageRegion (digit [0]);
				return;		
			}

			int length = 1;
			int tmp = number / 10;
			int offsetLength = 0;
			while (tmp != 0) {
				length ++;
				tmp = tmp/10;
				offsetLength ++;
			}

			int j = 0;
			while (number != 0) {
				// Digits go from least significant upward into slots maxLength-length to
				// maxLength-1. With the default offset of -10, higher slots sit further left, so
				// 123 puts 3 in slot 4 and 1 in slot 6.
				_digits [maxLength - length + j].gameObject.SetActive (true);
				_digits [maxLength - length + j].SetImageRegion (digit [number % 10]);
				number = number / 10;
				j ++;
			}

		} catch (Exception) {
			
		}
	}

	public void SetColor(Color color){
		for (int i = 0; i < maxLength; i ++) {
			_digits [i].meshWrapper.Color = color;
		}
	}
}
