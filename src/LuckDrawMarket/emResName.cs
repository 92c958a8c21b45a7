using System.Windows;

namespace LuckDrawMarket
{
    /// <summary>
    /// 资源名称的枚举类型
    /// </summary>
    public enum emResName
    {
        /// <summary>
        /// 默认分组
        /// </summary>
        defaultGroup,
        /// <summary>
        /// 全部
        /// </summary>
        AllGroup,

        /// <summary>
        /// 请选择分组！
        /// </summary>
        pleaseSelGroup,

        /// <summary>
        /// 请输入分组！
        /// </summary>
        pleaseInputGroup,

        /// <summary>
        /// 此分组已经存在！与其他分组有重复
        /// </summary>
        exist,

        /// <summary>
        /// 请选择奖种！
        /// </summary>
        pleaseSelJiang,

        /// <summary>
        /// 删除
        /// </summary>
        btnDelString,

        /// <summary>
        /// 查找
        /// </summary>
        btnFindString,

        /// <summary>
        /// 修改
        /// </summary>
        btnModString,

        /// <summary>
        /// 增加
        /// </summary>
        btnAddString,

        /// <summary>
        /// 您选的 {0} 条数据删除成功,清注意查询！
        /// </summary>
        delSucc,

        /// <summary>
        /// 保存成功！
        /// </summary>
        succSave,

        /// <summary>
        /// 是
        /// </summary>
        yes,

        /// <summary>
        /// 否
        /// </summary>
        no,

        /// <summary>
        /// 提示
        /// </summary>
        defaultMD,
        /// <summary>
        /// 您确定要关闭？？
        /// </summary>
        Unspecified,
    }
}
