using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class LoadGunData : SingeltonBase<LoadGunData>
{
	[Serializable]
	public class GunData
	{
		public float GunZoom;

		public int GunClipSize;

		public float GunDamage;

		public float GunStability;

		public float GunRateOfFire;
	}

	public List<GunData> GunDataList = new List<GunData>();

	private void Awake()
	{
		string[] lines = Resources.Load<TextAsset>("GunData").text.Split('\n');
		for (int i = 1; i < lines.Length; i++)
		{
			string[] values = lines[i].Trim().Split(',');
			if (values.Length < 6)
			{
				continue;
			}
			GunData data = new GunData();
			data.GunZoom = float.Parse(values[1], CultureInfo.InvariantCulture);
			data.GunClipSize = int.Parse(values[2]);
			data.GunDamage = float.Parse(values[3], CultureInfo.InvariantCulture);
			data.GunStability = float.Parse(values[4], CultureInfo.InvariantCulture);
			data.GunRateOfFire = float.Parse(values[5], CultureInfo.InvariantCulture);
			GunDataList.Add(data);
		}
	}
}
