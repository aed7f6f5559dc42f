namespace WeatherView
{
    /// <summary>
    /// 白天或夜晚的天气。
    /// </summary>
    public enum WeatherType
    {
        Day,
        Night
    }
}
