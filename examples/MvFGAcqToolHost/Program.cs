using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace MvFGAcqToolHost
{
    // Shows the edit control of a new tool, or of the tool saved in the file named on the
    // command line, and saves the tool to that file when the window closes.
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // With no argument the control edits a new tool and nothing is written when the window
            // closes.
            string strFile = args.Length > 0 ? args[0] : null;
            MvFGAcqTool.MvFGAcqTool tool;
            if (strFile != null && File.Exists(strFile))
            {
                using (FileStream stream = File.OpenRead(strFile))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    // Any type name other than the tool's own aborts the load with
                    // SerializationException, so a tool file may name no other type. The assembly
                    // name is not compared.
                    formatter.Binder = new ToolBinder();
                    // Setting Subject below runs InitializeFromSubject, which enumerates
                    // interfaces and devices for this tool.
                    tool = (MvFGAcqTool.MvFGAcqTool)formatter.Deserialize(stream);
                }
            }
            else
            {
                tool = new MvFGAcqTool.MvFGAcqTool();
            }

            Form form = new Form();
            form.Text = "MvFGAcqTool";
            form.ClientSize = new System.Drawing.Size(900, 640);
            MvFGAcqTool.MvFGAcqToolEditV2 editControl = new MvFGAcqTool.MvFGAcqToolEditV2();
            editControl.Dock = DockStyle.Fill;
            form.Controls.Add(editControl);
            editControl.Subject = tool;
            form.FormClosed += delegate
            {
                // A file named on the command line but missing at startup is created here, so the
                // first close writes the new tool.
                if (strFile != null)
                {
                    using (FileStream stream = File.Create(strFile))
                    {
                        new BinaryFormatter().Serialize(stream, tool);
                    }
                }
            };
            Application.Run(form);
        }

        // A tool file holds the tool and its primitive fields only: no other type is made from it
        private sealed class ToolBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName != typeof(MvFGAcqTool.MvFGAcqTool).FullName)
                {
                    throw new SerializationException("Not a tool file: it names " + typeName);
                }
                return typeof(MvFGAcqTool.MvFGAcqTool);
            }
        }
    }
}
