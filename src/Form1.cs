/*
 * Installs and removes an add-in by unpacking resources embedded in this executable and placing
 * them in fixed per-version folders. Install writes each named resource into a TELLEREX folder
 * under the roaming profile with ExtractResource. CopyFiles then sorts a fixed folder list into
 * four groups and copies each file to the group its name and extension select. Uninstall extracts
 * the same resources again only to get file names, locates each copy with FindFile, and
 * DeleteFiles removes files of those names from the same four groups. Both handlers set the
 * progress bar's maximum to 200 before the copy or delete loop reports through UpdateProgressBar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Auto_Export
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds the controls from the designer part and wires the Install, Uninstall and Exit
        /// buttons to the click handlers in this class.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        
        // Method to find a file recursively
        private static string FindFile(string directory, string fileName)
        {
            // Check files in the current directory
            string[] files = Directory.GetFiles(directory, fileName);
            // fileName is passed to Directory.GetFiles as a search pattern. The names
            // uninstall_Click passes hold no wildcard characters, so the pattern matches that
            // exact name. The loop returns the first element, or falls through to the subfolders
            // when the array is empty.
            foreach (var file in files)
            {
                return file; // Return the first match found
            }
            // Recursively search subdirectories
            foreach (var subDirectory in Directory.GetDirectories(directory))
            {
                // The search is depth-first: the current folder's files are checked before any
                // subfolder, and each subfolder is searched completely before the next one. For
                // example, when x3.png sits directly in the TELLEREX folder, the first GetFiles
                // call returns it and no subfolder is read.
                var result = FindFile(subDirectory, fileName);
                if (result != null)
                {
                    return result; // Return the first match found in subdirectory
                }
            }

            // Null is reached only after this folder and all its subfolders were searched.
            // uninstall_Click treats null as a missing file and shows a message instead of passing
            // it on.
            return null; // File not found
        }
        /// <summary>
        /// Handles Install. The method is marked async but awaits nothing, so extraction and
        /// copying run start to finish on the UI thread before the button is disabled.
        /// </summary>
        private async void Start_Click(object sender, EventArgs e)
        {
            // The copy loop reports values from just above 100 up to 200 through
            // UpdateProgressBar. Nothing in this handler sets a value between 0 and 100.
            progressBar.Maximum = 200;
            progressBar.Value = 0;

            // ExtractResource strips exactly the Auto_Export.EmResources. prefix to get each
            // output file name. CopyFiles routes the AutoExport2025.dll and Export2025.addin
            // entries to the 2025 and 2026 folders under names without 2025. A file added to the
            // package needs its name here and in the list in uninstall_Click.
            string[] resourceNames = new string[]
                        {
                "Auto_Export.EmResources.Export1.ico",
                "Auto_Export.EmResources.Google.Api.Gax.dll",
                "Auto_Export.EmResources.Google.Api.Gax.Rest.dll",
                "Auto_Export.EmResources.Google.Apis.Auth.dll",
                "Auto_Export.EmResources.Google.Apis.Core.dll",
                "Auto_Export.EmResources.Google.Apis.dll",
                "Auto_Export.EmResources.Google.Apis.Oauth2.v2.dll",
                "Auto_Export.EmResources.Google.Apis.Sheets.v4.dll",
                "Auto_Export.EmResources.Google.Apis.Storage.v1.dll",
                "Auto_Export.EmResources.Google.Apis.Vision.v1.dll",
                "Auto_Export.EmResources.Google.Cloud.Storage.V1.dll",
                "Auto_Export.EmResources.icons8-linkedin-100.png",
                "Auto_Export.EmResources.Microsoft.Bcl.AsyncInterfaces.dll",
                "Auto_Export.EmResources.Microsoft.Extensions.DependencyInjection.Abstractions.dll",
                "Auto_Export.EmResources.Newtonsoft.Json.dll",
                "Auto_Export.EmResources.System.Buffers.dll",
                "Auto_Export.EmResources.System.CodeDom.dll",
                "Auto_Export.EmResources.System.Diagnostics.DiagnosticSource.dll",
                "Auto_Export.EmResources.System.Memory.dll",
                "Auto_Export.EmResources.System.Numerics.Vectors.dll",
                "Auto_Export.EmResources.System.Runtime.CompilerServices.Unsafe.dll",
                "Auto_Export.EmResources.System.Threading.Tasks.Extensions.dll",
                "Auto_Export.EmResources.System.ValueTuple.dll",
                "Auto_Export.EmResources.x3.png",
                "Auto_Export.EmResources.API_Auto_Export.json",
                "Auto_Export.EmResources.cr7.gif",
                "Auto_Export.EmResources.Export.ico",
                "Auto_Export.EmResources.Export_client_secret.json",
                "Auto_Export.EmResources.AutoExport.dll",
                "Auto_Export.EmResources.Export.addin",

                "Auto_Export.EmResources.AutoExport2025.dll",
                "Auto_Export.EmResources.Export2025.addin"
                                };

            // Holds only paths that exist after extraction. A resource that failed to extract is
            // left out of the copy step rather than stopping the install.
            List<string> dllPath = new List<string>();
            // Get the path to the Roaming directory
            string outputDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TELLEREX");
            // Create the directory if it doesn't exist
            Directory.CreateDirectory(outputDirectory);

            // Each resource is written straight into the TELLEREX folder, replacing any copy left
            // there by an earlier run.
            foreach (var resourceName in resourceNames)
            {
                // Extract and save the DLL
                var extractedPath = ExtractResource(resourceName, outputDirectory);

                // Check if the DLL exists before adding to the list
                if (!string.IsNullOrEmpty(extractedPath) && System.IO.File.Exists(extractedPath))
                {
                    dllPath.Add(extractedPath);
                }
                else
                {
                    // When ExtractResource returned null it has already shown its own message, so
                    // a missing resource produces two message boxes.
                    System.Windows.Forms.MessageBox.Show($"File not found after extraction: {resourceName}");
                }
            }

            // now copy the files to their destinations
            CopyFiles(dllPath);
           
            // This runs even when message boxes reported failures above. Nothing in this form
            // enables the button again.
            Start.Enabled = false;
            Installation_R.Text = "Installation Successfully Completed";

        }

        /// <summary>
        /// Copies one embedded resource to a file in outputDirectory and returns the file's path,
        /// or null after a message when the assembly has no resource of that name.
        /// </summary>
        private static string ExtractResource(string resourceName, string outputDirectory)
        {
            var assembly = Assembly.GetExecutingAssembly();
            using (var resourceStream = assembly.GetManifestResourceStream(resourceName))
            {
                // Check if the resource stream is null
                if (resourceStream == null)
                {
                    System.Windows.Forms.MessageBox.Show($"Resource not found.\n{resourceName}");
                    return null; // Exit if the resource is not found
                }

                // Construct the full path for the output file
                var outputFileName = resourceName.Replace("Auto_Export.EmResources.", "");
                // Example: Auto_Export.EmResources.Google.Apis.Sheets.v4.dll becomes
                // Google.Apis.Sheets.v4.dll directly under outputDirectory. The dots after the
                // prefix stay in the file name rather than becoming folders.
                var outputPath = Path.Combine(outputDirectory, outputFileName);

                // Ensure the directory exists before creating the file
                Directory.CreateDirectory(Path.GetDirectoryName(outputPath));

                // Save the resource to the specified path
                using (var saveFileStream = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
                {
                    // FileMode.Create truncates an existing file, so each run of install or
                    // uninstall replaces the earlier copy completely.
                    resourceStream.CopyTo(saveFileStream);
                }

                // The inner using has already closed the written file at this point, so the
                // caller's File.Exists check sees the finished file.
                return outputPath;// Return the path of the saved file
            }
        }

        /// <summary>
        /// Sorts the fixed folder list into four groups, then copies each extracted file into the
        /// group its name selects, overwriting existing files. Each copy has its own try block, so
        /// one failure shows a message and the remaining copies still run.
        /// </summary>
        private void CopyFiles(List<string> dllFiles)
        {
            string roamingPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); // get the roaming application data path
            #region Folder locations are defined according to the versions and programs
            // Version root folders, which receive the .addin manifests.
            List<string> paths = new List<string>();
            List<string> toolsFolders = new List<string>();// tools folder for the json and text files
            List<string> Auto_Export = new List<string>();// Auto Export folders for the dll files
            List<string> resourceFolders = new List<string>();// Resources folders for the other files

            // Sixteen folders: the tools folder on C:, then for each version from 2022 to 2026 the
            // root Addins folder, its Auto Export subfolder and that subfolder's Resources folder.
            string[] directories = {
                     "C:\\TelleRex Tools\\Auto_Export",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2022",//22
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2023",//23
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2024",//24
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2025",//25
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2026",//26
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2022\\Auto Export",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2023\\Auto Export",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2024\\Auto Export",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2025\\Auto Export",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2026\\Auto Export",

                    roamingPath + "\\Autodesk\\Revit\\Addins\\2022\\Auto Export\\Resources",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2023\\Auto Export\\Resources",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2024\\Auto Export\\Resources",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2025\\Auto Export\\Resources",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2026\\Auto Export\\Resources",
                };

            #endregion

            //now create the new files
            foreach (string directory in directories)
            {
                // Every folder is created if it is absent, and both branches below classify it the
                // same way. A folder stays out of all four groups only when creating it throws,
                // and then the message in the catch is shown.
                try
                {
                    // Check if the directory exists
                    if (!Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                        // Check if the directory is a "Resources" folder
                        if (directory.Contains("Resources"))
                        {
                            resourceFolders.Add(directory); // Resources folder handling
                        }
                        else if (directory.Contains("TelleRex Tools\\Auto_Export"))
                        {
                            toolsFolders.Add(directory); // TelleRex Tools folder handling
                        }
                        else if (directory.Contains("Auto Export"))
                        {
                            Auto_Export.Add(directory); // Auto Export folder handling
                        }
                        else
                        {
                            paths.Add(directory); // Other folder handling
                        }

                    }
                    else if (directory.Contains("Resources"))
                    {

                        // Resources is tested first because these paths also contain Auto Export.
                        // Swapping the order would put the Resources folders in the dll group.
                        resourceFolders.Add(directory); // Resources folder handling
                    }



                    else if (directory.Contains("TelleRex Tools\\Auto_Export"))
                    {
                        // The tools path is written with an underscore, so it never matches the
                        // Auto Export test that uses a space.
                        toolsFolders.Add(directory); // TelleRex Tools folder handling
                    }

                    else if (directory.Contains("Auto Export"))
                    {
                        Auto_Export.Add(directory); // Auto Export folder handling
                    }
                    else
                    {
                        // With the list above, only the five version roots reach this branch.
                        paths.Add(directory); // Other folder handling
                    }
                }
                catch (Exception ex)
                {

                    System.Windows.Forms.MessageBox.Show("Something Went Wrong Please Try Again" + "\n" + ex.Message);
                }
            }


            #region File copying process
            // Files are processed in the order of the resource list. The two add-in builds target
            // disjoint folders, so their order in that list does not affect the result.
            for (int i = 0; i < dllFiles.Count; i++)
            {
                string file = dllFiles[i];
                // Routing is first by the exact names of the add-in dll and manifest, then by
                // extension for every other file.
                string fileName = Path.GetFileName(file);



                // The 2025 build serves versions 2025 and 2026. Both its dll and its manifest lose
                // 2025 from their names when copied.
                if (fileName == "AutoExport2025.dll" || fileName == "Export2025.addin")
                {
                    if (fileName.EndsWith(".dll"))
                    {
                        // Copy the DLL to the 2025 and 2026 Auto Export directories
                        var autoExportPaths = Auto_Export.Where(p => p.Contains("2025") || p.Contains("2026"));
                        foreach (var path in autoExportPaths)
                        {
                            try
                            {
                                // Example: AutoExport2025.dll is written as AutoExport.dll in
                                // 2025\Auto Export and 2026\Auto Export. That is the name
                                // DeleteFiles removes from every Auto Export folder.
                                string destinationFile = Path.Combine(path, fileName.Replace("2025", ""));
                                File.Copy(file, destinationFile, true);
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show($"Error copying {fileName} to {path}: {ex.Message}");
                            }
                        }
                    }
                    else if (fileName.EndsWith(".addin"))
                    {
                        // Copy ADDIN to specified paths
                        var addinPaths = paths.Where(p => p.Contains("2025") || p.Contains("2026"));
                        // The manifest goes to the version root, not to the Auto Export subfolder.
                        // Export2025.addin becomes Export.addin in the 2025 and 2026 roots.
                        foreach (var path in addinPaths)
                        {
                            try
                            {
                                string destinationFile = Path.Combine(path, fileName.Replace("2025", ""));
                                File.Copy(file, destinationFile, true);
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show($"Error copying {fileName} to {path}: {ex.Message}");
                            }
                        }
                    }
                }
                else if (fileName == "AutoExport.dll" || fileName == "Export.addin")
                {
                    if (fileName.EndsWith(".dll"))
                    {
                        // Copy the DLL to the 2022 to 2024 Auto Export directories
                        var autoExportPaths = Auto_Export.Where(p => p.Contains("2022") || p.Contains("2023") || p.Contains("2024"));
                        // The regular build goes only to the 2022 to 2024 folders. It therefore
                        // never overwrites the renamed 2025 build in 2025 and 2026.
                        foreach (var path in autoExportPaths)
                        {
                            try
                            {
                                string destinationFile = Path.Combine(path, fileName);
                                File.Copy(file, destinationFile, true);
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show($"Error copying {fileName} to {path}: {ex.Message}");
                            }
                        }
                    }
                    else if (fileName.EndsWith(".addin"))
                    {
                        // Copy ADDIN to specified paths
                        var addinPaths =paths.Where(p => p.Contains("2022") || p.Contains("2023") || p.Contains("2024"));
                        foreach (var path in addinPaths)
                        {
                            try
                            {
                                string destinationFile = Path.Combine(path, fileName);
                                File.Copy(file, destinationFile, true);
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show($"Error copying {fileName} to {path}: {ex.Message}");
                            }
                        }
                    }
                }
                else
                {
                    // The remaining dlls, the dependency libraries, go to all five Auto Export
                    // folders. No .pdb is in the resource list, but this branch accepts one.
                    if (fileName.EndsWith(".dll") || fileName.EndsWith(".pdb"))
                    {
                        // Copy both the DLL and PDB to Auto Export directories
                        foreach (var path in Auto_Export)
                        {
                            try
                            {
                                string destinationFile = Path.Combine(path, fileName);
                                File.Copy(file, destinationFile, true);
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show($"Error copying {fileName} to {path}: {ex.Message}");
                            }
                        }
                    }
                    else if (fileName.EndsWith(".addin"))
                    {
                        // Copy ADDIN to specified paths
                        foreach (var path in paths)
                        {
                            try
                            {
                                string destinationFile = Path.Combine(path, fileName);
                                File.Copy(file, destinationFile, true);
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show($"Error copying {fileName} to {path}: {ex.Message}");
                            }
                        }
                    }
                    else if (fileName.EndsWith(".json") || fileName.EndsWith(".txt"))
                    {
                        // Copy JSON and text files to the tools folder
                        foreach (var path in toolsFolders)
                        {
                            // Both .json files go only to the single tools folder on C:, shared by
                            // all versions.
                            try
                            {
                                string destinationFile = Path.Combine(path, fileName);
                                File.Copy(file, destinationFile, true);
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show($"Error copying {fileName} to {path}: {ex.Message}");
                            }
                        }
                    }
                    else
                    {
                        // Copy images and other resources to the Resources directories
                        foreach (var path in resourceFolders)
                        {
                            // What reaches this branch from the list, the .ico, .png and .gif
                            // files, goes to the five Resources folders.
                            try
                            {
                                string destinationFile = Path.Combine(path, fileName);
                                File.Copy(file, destinationFile, true);
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show($"Error copying {fileName} to {path}: {ex.Message}");
                            }
                        }
                    }
                }
            
                // Example with 32 extracted files: i = 0 gives 100 + 100/32 = 103 by integer
                // division, and i = 31 gives 100 + 3200/32 = 200, exactly Maximum. With any count
                // the last step ends at 200 because i + 1 then equals the count. An empty list
                // never enters the loop, so no division by zero occurs.
                UpdateProgressBar(100 + ((i + 1) * 100) / dllFiles.Count);
            }
            #endregion



        }


        /// <summary>
        /// Sets the bar's value, going through Invoke when called from a thread other than the one
        /// that owns the bar. Both callers run inside click handlers on the UI thread, so the
        /// direct branch is taken. A value above Maximum would throw, and the 100 to 200 range
        /// stays within it.
        /// </summary>
        private void UpdateProgressBar(int value)
        {
            // Ensure this runs on the UI thread
            if (progressBar.InvokeRequired)
            {
                progressBar.Invoke(new Action(() => progressBar.Value = value));
                progressBar.MarqueeAnimationSpeed = 1;
            }
            else
            {
                progressBar.Value = value;
                progressBar.MarqueeAnimationSpeed = 1;
            }
        }

        /// <summary>
        /// This form is the one passed to Application.Run in Program, so closing it ends the
        /// message loop and the application.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {// close the form winodw
            this.Close();
        }
        
        /// <summary>
        /// Handles Uninstall. Resources are extracted again only to get a path for each file, and
        /// DeleteFiles uses just the file name from each path.
        /// </summary>
        private void uninstall_Click(object sender, EventArgs e)
        {
            progressBar.Maximum = 200;
            progressBar.Value = 0;

            // The same 32 names as in Start_Click, in a different order. A name left out of this
            // list is never deleted by uninstall.
            string[] resourceNames = new string[]
              {
                "Auto_Export.EmResources.Export1.ico",
                "Auto_Export.EmResources.Google.Api.Gax.dll",
                "Auto_Export.EmResources.Google.Api.Gax.Rest.dll",
                "Auto_Export.EmResources.Google.Apis.Auth.dll",
                "Auto_Export.EmResources.Google.Apis.Core.dll",
                "Auto_Export.EmResources.Google.Apis.dll",
                "Auto_Export.EmResources.Google.Apis.Oauth2.v2.dll",
                "Auto_Export.EmResources.Google.Apis.Sheets.v4.dll",
                "Auto_Export.EmResources.Google.Apis.Storage.v1.dll",
                "Auto_Export.EmResources.Google.Apis.Vision.v1.dll",
                "Auto_Export.EmResources.Google.Cloud.Storage.V1.dll",
                "Auto_Export.EmResources.icons8-linkedin-100.png",
                "Auto_Export.EmResources.Microsoft.Bcl.AsyncInterfaces.dll",
                "Auto_Export.EmResources.Microsoft.Extensions.DependencyInjection.Abstractions.dll",
                "Auto_Export.EmResources.Newtonsoft.Json.dll",
                "Auto_Export.EmResources.System.Buffers.dll",
                "Auto_Export.EmResources.System.CodeDom.dll",
                "Auto_Export.EmResources.System.Diagnostics.DiagnosticSource.dll",
                "Auto_Export.EmResources.System.Memory.dll",
                "Auto_Export.EmResources.System.Numerics.Vectors.dll",
                "Auto_Export.EmResources.System.Runtime.CompilerServices.Unsafe.dll",
                "Auto_Export.EmResources.System.Threading.Tasks.Extensions.dll",
                "Auto_Export.EmResources.System.ValueTuple.dll",
                "Auto_Export.EmResources.x3.png",
                "Auto_Export.EmResources.API_Auto_Export.json",
                "Auto_Export.EmResources.AutoExport.dll",
                "Auto_Export.EmResources.AutoExport2025.dll",
                "Auto_Export.EmResources.cr7.gif",
                "Auto_Export.EmResources.Export.addin",
                "Auto_Export.EmResources.Export2025.addin",
                "Auto_Export.EmResources.Export.ico",
                "Auto_Export.EmResources.Export_client_secret.json"
              };
            List<string> _dllPath = new List<string>();
            // Get the path to the Roaming directory
            string outputDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TELLEREX");
            // Create the directory if it doesn't exist
            Directory.CreateDirectory(outputDirectory);

            // Path.GetFileName leaves the resource name whole, since it holds no path separator.
            // Removing the prefix then yields the same name that ExtractResource writes.
            foreach (var resourceName in resourceNames)
            {
                // Extract and save the DLL
                var outputFileName = Path.GetFileName(resourceName).Replace("Auto_Export.EmResources.", "");
                // Save the extracted resource to the output directory
                ExtractResource(resourceName, outputDirectory);

                // Locate the file
                var foundFilePath = FindFile(outputDirectory, outputFileName);
                // The return value of ExtractResource is not checked. FindFile can also find a
                // copy left in TELLEREX by an earlier run, so a name can be found even when this
                // run's extraction failed.
                if (foundFilePath != null)
                {
                    _dllPath.Add(foundFilePath);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show($"File not found: {outputFileName}");
                }
            }

            // Deletion starts only after every name has been looked up. The progress bar moves
            // only inside DeleteFiles.
            DeleteFiles(_dllPath);

            // The button is disabled after the run, whether or not DeleteFiles showed messages.
            uninstall.Enabled = false;
            Installation_R.Text = "Uninstallation Successfully Completed";

        }

        /// <summary>
        /// Removes files with the given names from the same sixteen folders CopyFiles uses, grouped
        /// the same way. Absence of an expected folder or of an expected dll or addin leads to one
        /// not-installed message at the end.
        /// </summary>
        private void DeleteFiles(List<string> dllFiles)
        {
            string roamingPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            #region Folder locations are defined according to the versions and programs

            List<string> paths = new List<string>();
            List<string> resourceFolders = new List<string>();// Resources folders
            List<string> toolsFolders = new List<string>();// tools folder for the json and text files
            List<string> Auto_Export = new List<string>();// Auto Export folders
            // This list must match the one in CopyFiles. A folder missing from this copy would
            // receive files on install that are never removed.
            string[] directories = {
              "C:\\TelleRex Tools\\Auto_Export",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2022",//22
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2023",//23
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2024",//24
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2025",//25
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2026",//26
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2022\\Auto Export",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2023\\Auto Export",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2024\\Auto Export",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2025\\Auto Export",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2026\\Auto Export",

                    roamingPath + "\\Autodesk\\Revit\\Addins\\2022\\Auto Export\\Resources",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2023\\Auto Export\\Resources",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2024\\Auto Export\\Resources",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2025\\Auto Export\\Resources",
                    roamingPath + "\\Autodesk\\Revit\\Addins\\2026\\Auto Export\\Resources",
                };

            #endregion

            // Set when a folder, or any dll or addin, is absent where Install puts it. It is
            // reported once after the loop, not per file.
            bool notInstalled = false;
            // The classification order matches CopyFiles, so each file type is removed from the
            // same group it was copied to.
            foreach (string directory in directories)
            {
                try
                {
                    // Check if the directory exists
                    if (!Directory.Exists(directory))
                    {
                        // An absent folder holds nothing to remove and is not created here.
                        notInstalled = true;
                    }
                    else if (directory.Contains("Resources"))
                    {
                        resourceFolders.Add(directory); // Resources folder handling
                    }

                    else if (directory.Contains("TelleRex Tools\\Auto_Export"))
                    {
                        toolsFolders.Add(directory); // TelleRex Tools folder handling
                    }
                    
                    else if (directory.Contains("Auto Export"))
                    {
                        Auto_Export.Add(directory); // Auto Export folder handling
                    }
                    else
                    {
                        paths.Add(directory); // Other folder handling
                    }
                }
                catch (Exception ex)
                {

                    System.Windows.Forms.MessageBox.Show("Something Went Wrong Please Try Again" + "\n" + ex.Message);
                }
            }



            try
            {
                for (int i = 0; i < dllFiles.Count; i++)
                {
                    string file = dllFiles[i];
                    // The tests use Contains on the whole path, not the extension. The paths come
                    // from FindFile inside the TELLEREX folder.
                    if (dllFiles[i].Contains(".dll") || dllFiles[i].Contains(".pdb"))
                    {

                        // Every dll name is deleted from all five Auto Export folders.
                        // AutoExport.dll covers both the 2022 to 2024 build and the renamed 2025
                        // build.
                        foreach (var path in Auto_Export)
                        {
                            try
                            {
                                string fileName = Path.GetFileName(file);
                                string destinationFile = Path.Combine(path, fileName);
                                // A 2025 name is installed under the common name, which its own entry checks.
                                if (!System.IO.File.Exists(destinationFile) && !fileName.Contains("2025"))
                                {
                                    notInstalled = true;
                                }
                                // File.Delete does not throw when the file is absent from an
                                // existing folder, so a missing file only sets the flag above.
                                System.IO.File.Delete(destinationFile);
                            }
                            catch
                            {
                                // Any failure to delete, such as a file held open, shows this
                                // short message and moves on to the next folder.
                                System.Windows.Forms.MessageBox.Show("Dll");
                            }

                        }
                    }
                    else if (dllFiles[i].Contains(".addin"))
                    {

                        // The .addin names are deleted from the five version roots, so
                        // Export.addin covers the manifests of both builds.
                        foreach (var path in paths)
                        {
                            try
                            {
                                string fileName = Path.GetFileName(file);
                                string destinationFile = Path.Combine(path, fileName);
                                // A 2025 name is installed under the common name, which its own entry checks.
                                if (!System.IO.File.Exists(destinationFile) && !fileName.Contains("2025"))
                                {
                                    notInstalled = true;
                                }
                                System.IO.File.Delete(destinationFile);
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("Dll");
                            }

                        }
                    }
                    else if (dllFiles[i].Contains(".json") || dllFiles[i].Contains(".txt"))
                    {

                        // There is no Exists check in this branch or the next, so files missing
                        // here do not set notInstalled.
                        foreach (var path in toolsFolders)
                        {
                            try
                            {
                                string fileName = Path.GetFileName(file);
                                string destinationFile = Path.Combine(path, fileName);
                                System.IO.File.Delete(destinationFile);
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("json");
                            }

                        }
                    }
                    else
                    {

                        // Icons and images are deleted from the five Resources folders. The
                        // folders themselves, like every folder in the list, are left in place.
                        foreach (var path in resourceFolders)
                        {
                            try
                            {
                                string fileName = Path.GetFileName(file);
                                string destinationFile = Path.Combine(path, fileName);
                                System.IO.File.Delete(destinationFile);
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("bim");
                            }

                        }
                    }
                    // Uses the same formula as the install loop, so with 32 files the bar runs
                    // from 103 to 200.
                    UpdateProgressBar(100 + ((i + 1) * 100) / dllFiles.Count);
                }
            }
            catch
            {
                // Reached when something outside the per-file try blocks throws. That stops the
                // remaining deletions and skips the flag check below.
                System.Windows.Forms.MessageBox.Show("\"You would like to uninstall the app, but You haven't installed it yet.\"");
            }

            // Shown at most once, after the loop, however many folders or files were absent.
            if (notInstalled == true)
            {
                System.Windows.Forms.MessageBox.Show("\"You would like to uninstall the app, but You haven't installed it yet.2\"");
            }
        }
    }
}
