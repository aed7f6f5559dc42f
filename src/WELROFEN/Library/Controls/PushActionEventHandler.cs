namespace WELROFEN.Library.Controls
{
    /// <summary>
    /// 乒乓键按下状态改变时的事件处理方法。
    /// </summary>
    public delegate void PushActionEventHandler(object sender, PushActionEventArgs e);
}
