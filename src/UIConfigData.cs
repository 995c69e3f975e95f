/*
 * Serializable set of UI config tables: SkinExchange and queue are keyed by int and the other four
 * by string, each with a matching key array, plus an AD_IDX list.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class UIConfigData
{
	public Dictionary<int, SkinExchange> SkinExchange;

	public int[] SkinExchangeKeyList;

	public Dictionary<string, SkinExchangeChild> SkinExchangeChild;

	public string[] SkinExchangeChildKeyList;

	public Dictionary<string, SkinWeight> SkinWeight;

	public string[] SkinWeightKeyList;

	public Dictionary<string, SkinProductionWeight> SkinProductionWeight;

	public string[] SkinProductionWeightKeyList;

	public Dictionary<int, queue> queue;

	public int[] queueKeyList;

	public Dictionary<string, language> language;

	public string[] languageKeyList;

	public List<AdIdxData> AD_IDX;
}
