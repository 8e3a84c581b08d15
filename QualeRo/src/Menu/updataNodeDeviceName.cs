using Model;

namespace QualeRo.Menu { 
    /// <summary>
    /// 用来更新{在树形菜单界面上，某个节点的名称}， 这个代理函数负责向主界面传递参数
    /// </summary>
    /// <param name="deviceData">UI传递核心层的参数 </param>
    public delegate void updataNodeDeviceName(DeviceData deviceData);
}
