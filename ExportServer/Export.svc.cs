/*
 * Serves a WCF operation that builds tab-separated export text for a named action. The action
 * names an app setting of the form assembly|type, and that type is loaded by reflection as the
 * IExportFactory. ExportHandle writes the factory's head row, then each row from its content
 * iterator, one line per row.
 */
using System;
using System.Linq;
using System.Text;

using System.ServiceModel;
using System.ServiceModel.Activation;
using ExportConfig;


namespace ExportServer
{
    [ServiceContract]
    public interface IExport
    {
        [OperationContract]
        string GetExportString(SearchParam[] paramCollection, string action);
    }
    [ServiceBehavior]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class Export : IExport
    {

        public string GetExportString(SearchParam[] paramCollection, string action)
        {

            string str = System.Configuration.ConfigurationSettings.AppSettings[action];
            // temp[0] is taken as the assembly name and temp[1] as the type name.
            string[] temp = str.Split('|');

            // Stays null when no parameters are sent, so the factory receives a null condition
            // rather than an empty one.
            SearchCondition condition = null;
            if (paramCollection != null)
            {
                condition = new SearchCondition();
                foreach (SearchParam param in paramCollection)
                {
                    condition.Add(param);

                }
            }

            IExportFactory factory = (IExportFactory)(CommonHelp.CreateInstance(temp[1], temp[0], null));


            return new ExportHandle(factory).GetExportString(condition);
        }
    }


    public class CommonHelp
    {
        /// <summary>
        /// 反射创建对象
        /// </summary>
        /// <param name="type">类型名称</param>
        /// <param name="assembly">程序集名称</param>
        /// <param name="args">参数</param>
        public static object CreateInstance(string type, string assembly, object[] args)
        {

            // The true argument makes the type-name lookup ignore case, and null args select the
            // parameterless constructor.
            return System.Reflection.Assembly.Load(assembly).CreateInstance(type,
                true,
                System.Reflection.BindingFlags.Default,
                null,
                args,
                null,
                null);

        }

    }
    /// <summary>
    /// 导出处理
    /// </summary>
    public class ExportHandle
    {
        private IExportFactory factory;

        public ExportHandle(IExportFactory factory)
        {
            this.factory = factory;
        }

        public string GetExportString(SearchCondition condition)
        {
            // The head row is written before the content iterator is created from the condition.
            IExportItem item = this.factory.CreateHead();
            StringBuilder str = new StringBuilder();
            //头部数据
            str.Append(GetString(item));

            //内容数据

            IContentIterator iter = factory.CreateContent(condition);
            while (iter.HasNext())
            {
                item = iter.Next();
                str.Append(GetString(item));

            }


            return str.ToString();



        }
        /// <summary>
        /// 内容转换
        /// </summary>
        private string GetString(IExportItem item)
        {

            // Every value is followed by a tab, including the last, and the row ends with a
            // newline; Print values a and b give a, tab, b, tab, newline.
            StringBuilder str = new StringBuilder();

            foreach (string s in item.Print())
            {
                str.Append(s + "\t");
            }
            str.Append("\n");
            return str.ToString();

        }

    }


}
