namespace SeisMap.Tools
{
    /// <summary>
    /// 鼠标工具: what a click on the section does.
    /// </summary>
    public enum DrawToolType
    {
        Arrow,
        ZoomIn,
        ZoomOut
    }
}
