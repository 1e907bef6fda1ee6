/*
 * Polls GPU, CPU and RAM readings by running shell commands through CmdRunner and writes the
 * trimmed output into form labels. One async loop, started by the timer, awaits each command in
 * turn. Because the loop starts from a UI event, each await resumes on the UI thread, so labels
 * are set directly. Keyed nvidia-smi -q text goes through ExtractValueFromLine, while CSV and dmon
 * output is split by position.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RalvaVia
{
    public partial class Interface : Form
    {
		public Interface()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs as an endless loop rather than once per tick, so the first tick stops the timer and
		/// only this one loop runs.
		/// </summary>
		private async void LibreTimer_Tick(object sender, EventArgs e)
		{
			LibreTimer.Stop();
			while (true)
			{
				string gpuLoadValue = (await CmdRunner.RunCommandAsync("nvidia-smi --query-gpu=utilization.gpu --format=csv,noheader")).Trim();
				label19.Text = gpuLoadValue;
				label71.Text = gpuLoadValue;

				string cpuLoadValue = (await CmdRunner.RunCommandAsync(@"wmic cpu get loadpercentage | findstr /r ""[0-9]""")).Trim();
				label46.Text = $"{cpuLoadValue} %";

				string ramLoadValue = (await CmdRunner.RunCommandAsync(@"powershell -Command ""Get-CimInstance Win32_OperatingSystem | ForEach-Object { $used = 100 - ($_.FreePhysicalMemory / $_.TotalVisibleMemorySize * 100); '{0:N1}% ' -f $used, ($_.FreePhysicalMemory/1MB), ($_.TotalVisibleMemorySize/1MB) }""")).Trim();
				label96.Text = ramLoadValue;

				string currentGPUPowerCmd = @"for /f ""tokens=2 delims=:"" %a in ('nvidia-smi -q -d POWER ^| findstr ""Default Power Limit"" ^| findstr /r ""^[ ]*[0-9]""') do @for /f %b in (""%a"") do @(set GPU_POWER=%b & call echo %%GPU_POWER%% & exit /b)" + "\r\n";
				string currentGPUPowerOutput = (await CmdRunner.RunCommandAsync(currentGPUPowerCmd)).Trim();
				string powerData = (await CmdRunner.RunCommandAsync("nvidia-smi -q -d POWER ")).Trim();

				// Each call rescans powerData from the top. A matching name outside the "GPU Power
				// Readings" section is ignored.
				label20.Text = $"{ExtractValueFromLine(powerData, "Instantaneous Power Draw", "GPU Power Readings")} W / {ExtractValueFromLine(powerData, "Default Power Limit", "GPU Power Readings")} W";
				label26.Text = $"{ExtractValueFromLine(powerData, "Instantaneous Power Draw", "GPU Power Readings")} W";
				label28.Text = $"{ExtractValueFromLine(powerData, "Current Power Limit", "GPU Power Readings")} W";
				label32.Text = $"{ExtractValueFromLine(powerData, "Requested Power Limit", "GPU Power Readings")} W";
				label30.Text = $"{ExtractValueFromLine(powerData, "Default Power Limit", "GPU Power Readings")} W";
				label36.Text = $"{ExtractValueFromLine(powerData, "Min Power Limit", "GPU Power Readings")} W";
				label34.Text = $"{ExtractValueFromLine(powerData, "Max Power Limit", "GPU Power Readings")} W";

				string temperatureData = (await CmdRunner.RunCommandAsync("nvidia-smi -q -d Temperature ")).Trim();
				label21.Text = $"{ExtractValueFromLine(temperatureData, "GPU Current Temp", "Temperature")} C / {ExtractValueFromLine(temperatureData, "GPU Slowdown Temp", "Temperature")} C";

				// Skipping the header with more +1 and then keeping the line numbered "1:" leaves
				// only the first GPU's row. Field 0 therefore starts with "1:", so only fields 1,
				// 2, 4 and 5 are shown.
				string gpuData = (await CmdRunner.RunCommandAsync("nvidia-smi --query-gpu=name,memory.total,memory.used,memory.free,clocks.gr,clocks.max.gr  --format=csv | more +1 | findstr /r /c:\"^.*$\" /n | findstr \"^1:\"")).Trim();
				string[] gpuDataLine = gpuData.Split(',');
				// Six fields are needed to read index 5. On shorter or empty output these labels
				// keep their previous text.
				if (gpuDataLine.Length > 5) {

					label63.Text = gpuDataLine[1];
					label69.Text = gpuDataLine[2];
					label77.Text = gpuDataLine[5];
					label65.Text = gpuDataLine[4];

				}

				string pcieData = (await CmdRunner.RunCommandAsync("nvidia-smi dmon -s t -c 1")).Trim();
				string[] allLines = pcieData.Split('\n');
				// Anything other than two header lines plus one data row is skipped. In that row,
				// field 0 is the GPU index.
				if (allLines.Length == 3)
				{
					string[] pcieRxTxSplit = allLines[2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

					if (pcieRxTxSplit.Length > 2)
					{
						label73.Text = $"{pcieRxTxSplit[2]} MB/s";
						label75.Text = $"{pcieRxTxSplit[1]} MB/s";
					}
				}

				// This pause comes on top of the time all the commands above take, so each pass is
				// longer than 200 ms.
				await Task.Delay(200);
			}
		}

		/// <summary>
		/// Reads "Name : value unit" from nvidia-smi -q text, looking only inside the section headed
		/// sectionName; returns the value without its unit, or an empty string where the line is missing.
		/// </summary>
		internal static string ExtractValueFromLine(string data, string lineName, string sectionName)
		{
			int sectionIndent = -1;
			foreach (string line in data.Split('\n'))
			{
				string text = line.Trim();
				// The indent is measured on the untrimmed line, so nesting depth can be compared
				// with the section header's depth.
				int indent = line.Length - line.TrimStart().Length;
				int colon = text.IndexOf(':');
				if (sectionIndent < 0)
				{
					if (text == sectionName)
						sectionIndent = indent;
				}
				else if (text.Length > 0 && indent <= sectionIndent)
				{
					// The first non-blank line that is indented no deeper than the header ends the
					// section, so a name in a later section is never matched.
					break;
				}
				else if (colon > 0 && text.Substring(0, colon).Trim() == lineName)
				{
					string value = text.Substring(colon + 1).Trim();
					// The unit is cut at the last space: "35.20 W" gives "35.20". A value with no
					// space, such as "N/A", is returned whole.
					int unit = value.LastIndexOf(' ');
					return unit > 0 ? value.Substring(0, unit) : value;
				}
			}
			// When the section or the name is missing, callers get "", so a label shows just " W".
			return "";
		}
	}
}
