/*
 * Turns an AHP graph and its judgement matrices into JSON strings and files. SaveModelJson and
 * SaveJson both walk the graph's top-level nodes and outgoing links into a json.AhpModel, then
 * serialize the matrices. SaveModelJson puts this.judgementMatrices into one json.ModelMatrices.
 * SaveJson builds fuzzy or crisp expert data, taken from importedExperts when D7tmhbxdpA is set
 * and otherwise from judgementMatrices as a single expert. SaveModelJsonToFile splices the model
 * and matrix JSON into one object with a picture of the graph, while SaveJsonToFile writes model
 * and data to two separate files.
 */
namespace AhpCtrl.Document {
    public partial class Doc {
        /// <summary>
        /// Builds the model and matrix JSON in memory only; each matrix is written as the plain
        /// array returned by ToArray.
        /// </summary>
        public void SaveModelJson(Netron.GraphLib.UI.GraphControl graph, bool isFuzzy, out string modleString, out string dataString) {
            int i;
            json.AhpModel ahpModel;
            string type;
            long fromId;
            long toId;
            json.ModelMatrices modelMatrices;

            // The model is sized up front from the node and link counts read here.
            ahpModel = new json.AhpModel(graph.TopLevelNodes.Count, graph.LinksOut.Count);
            // The type carries over between iterations, so a node whose ToString matches none of
            // the three names gets the previous node's type, or GoalNode when it is the first
            // node.
            type = "GoalNode";
            for (i = 0; i < graph.TopLevelNodes.Count; i++)
            {
                if (graph.TopLevelNodes[i].ToString() == "GoalNode")
                {
                    type = "GoalNode";
                }
                if (graph.TopLevelNodes[i].ToString() == "AlternativeNode")
                {
                    type = "AlternativeNode";
                }
                if (graph.TopLevelNodes[i].ToString() == "CriterionNode")
                {
                    type = "CriterionNode";
                }
                // The node's hash code becomes its JSON id; position and size are cast to int,
                // which truncates, so an X of 12.7 is saved as 12.
                ahpModel.AddNode(graph.TopLevelNodes[i].GetHashCode(), type, System.Convert.ToString(graph.TopLevelNodes[i].Text), System.Convert.ToString(graph.TopLevelNodes[i].Description), (int)graph.TopLevelNodes[i].X, (int)graph.TopLevelNodes[i].Y, (int)graph.TopLevelNodes[i].Width, (int)graph.TopLevelNodes[i].Height);
            }

            for (i = 0; i < graph.LinksOut.Count; i++)
            {
                // Each link end is identified by the hash code of the node owning that connector,
                // the same kind of id AddNode received above.
                fromId = graph.LinksOut[i].From.BelongsTo.GetHashCode();
                toId = graph.LinksOut[i].To.BelongsTo.GetHashCode();
                ahpModel.AddLink(fromId, toId);
            }

            modelMatrices = new json.ModelMatrices(1);
            // A null judgementMatrices throws a bare Exception before any JSON is produced.
            if (this.judgementMatrices == null)
            {
                throw new System.Exception();
            }
            for (i = 0; i < this.judgementMatrices.Count; i++)
            {
                // One matrix entry is added per judgement matrix, in list order.
                modelMatrices.AddMatrixValues(this.judgementMatrices.Item(i).ToArray());
            }

            try
            {
                modleString = ahpModel.ToJSON();
                dataString = modelMatrices.ToJson();
            }
            catch (System.Exception ex)
            {
                // Any serialization failure becomes a new Exception whose message is the original
                // message plus a fixed suffix; the original exception is not attached as an inner
                // exception.
                throw new System.Exception(ex.Message + "无法存储故障模型");
            }
        }

        /// <summary>
        /// Merges the model JSON, the matrix JSON and a picture of the graph into one JSON object
        /// in a single file; isFuzzy defaults to false.
        /// </summary>
        public void SaveModelJsonToFile(Netron.GraphLib.UI.GraphControl graph, string fileName, bool isFuzzy = false) {
            string text;
            string text2;
            this.SaveModelJson(graph, isFuzzy, out text, out text2);

            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(text.Length + text2.Length);

            // Drops the model JSON's last character, its closing brace, so that further members
            // can be appended inside the same object.
            stringBuilder.Append(text.Substring(0, text.Length - 1));

            stringBuilder.Append(',');

            // Strips the matrix JSON's outer braces and keeps only its members; for example,
            // {"a":1} and {"b":2} merge into {"a":1,"b":2 before the picture members are added.
            stringBuilder.Append(text2.Substring(1, text2.Length - 2));

            long num = 0L;

            // ModelPicToBase64 sets num to the picture size, and its returned text is appended as
            // is, with no added quotes.
            string text3 = this.ModelPicToBase64(out num, graph, true);

            string s = num.ToString();

            string value = text3;

            stringBuilder.Append(',');

            stringBuilder.Append("\"PicSize\":");

            stringBuilder.Append(s);

            stringBuilder.Append(',');

            stringBuilder.Append("\"Picture\":");

            stringBuilder.Append(value);

            // Closes the object that was opened by the model JSON's first brace.
            stringBuilder.Append("}");

            // An existing file is overwritten; the text is written with StreamWriter's default
            // encoding.
            System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(fileName);

            streamWriter.Write(stringBuilder.ToString());

            streamWriter.Close();
        }

        public void SaveJson(Netron.GraphLib.UI.GraphControl graph, bool isFuzzy, out string modleString, out string dataString) {
            int i, num2;
            json.AhpModel ahpModel;
            string type;
            long fromId;
            long toId;
            json.AhpDataFuzzy ahpDataFuzzy;
            json.AhpDataNoFuzzy ahpDataNoFuzzy;
            json.FuzzyExpert fuzzyExpert;
            json.NoFuzzyExpert noFuzzyExpert;

            ahpModel = new json.AhpModel(graph.TopLevelNodes.Count, graph.LinksOut.Count);
            type = "GoalNode";
            for (i = 0; i < graph.TopLevelNodes.Count; i++)
            {
                if (graph.TopLevelNodes[i].ToString() == "GoalNode")
                {
                    type = "GoalNode";
                }
                if (graph.TopLevelNodes[i].ToString() == "AlternativeNode")
                {
                    type = "AlternativeNode";
                }
                if (graph.TopLevelNodes[i].ToString() == "CriterionNode")
                {
                    type = "CriterionNode";
                }
                ahpModel.AddNode(graph.TopLevelNodes[i].GetHashCode(), type, System.Convert.ToString(graph.TopLevelNodes[i].Text), System.Convert.ToString(graph.TopLevelNodes[i].Description), (int)graph.TopLevelNodes[i].X, (int)graph.TopLevelNodes[i].Y, (int)graph.TopLevelNodes[i].Width, (int)graph.TopLevelNodes[i].Height);
            }

            for (i = 0; i < graph.LinksOut.Count; i++)
            {
                fromId = graph.LinksOut[i].From.BelongsTo.GetHashCode();
                toId = graph.LinksOut[i].To.BelongsTo.GetHashCode();
                ahpModel.AddLink(fromId, toId);
            }

            ahpDataFuzzy = null;
            ahpDataNoFuzzy = null;
            fuzzyExpert = null;
            noFuzzyExpert = null;

            // D7tmhbxdpA chooses between the imported experts and the document's own judgement
            // matrices as the data source.
            if (this.D7tmhbxdpA)
            {
                // isFuzzy picks one of two parallel containers; only the matching one is created,
                // the other stays null, and every later branch tests the same flag.
                if (isFuzzy)
                {
                    ahpDataFuzzy = new json.AhpDataFuzzy(this.importedExperts.Count);
                }
                else
                {
                    ahpDataNoFuzzy = new json.AhpDataNoFuzzy(this.importedExperts.Count);
                }

                for (i = 0; i < this.importedExperts.Count; i++)
                {
                    // A null expert or one with null Matrixs aborts the whole save, even after
                    // earlier experts were already built.
                    if (this.importedExperts[i] == null)
                    {
                        throw new System.Exception();
                    }
                    if (((Expert)this.importedExperts[i]).Matrixs == null)
                    {
                        throw new System.Exception();
                    }
                    if (isFuzzy)
                    {
                        // A fresh expert object is created for each imported expert, sized by its
                        // matrix count and filled in matrix order below.
                        fuzzyExpert = new json.FuzzyExpert(((Expert)this.importedExperts[i]).Id, ((Expert)this.importedExperts[i]).Matrixs.Count);
                    }
                    else
                    {
                        noFuzzyExpert = new json.NoFuzzyExpert(((Expert)this.importedExperts[i]).Id, ((Expert)this.importedExperts[i]).Matrixs.Count);
                    }
                    num2 = 0;
                    while (num2 < ((Expert)this.importedExperts[i]).Matrixs.Count)
                    {
                        if (isFuzzy)
                        {
                            // Fuzzy experts receive each matrix through SetFuzzyMatrix, while
                            // crisp experts append each matrix's plain array.
                            fuzzyExpert.SetFuzzyMatrix(((Expert)this.importedExperts[i]).Matrixs.Item(num2).GetFuzzyJudgementMatrix());
                        }
                        else
                        {
                            noFuzzyExpert.AddMatrixValues(((Expert)this.importedExperts[i]).Matrixs.Item(num2).ToArray());
                        }
                        num2++;
                    }
                    if (isFuzzy)
                    {
                        ahpDataFuzzy.Add(fuzzyExpert);
                    }
                    else
                    {
                        ahpDataNoFuzzy.Add(noFuzzyExpert);
                    }
                }
            }
            else
            {
                if (isFuzzy)
                {
                    // Without imported experts, the data always holds exactly one expert.
                    ahpDataFuzzy = new json.AhpDataFuzzy(1);
                }
                else
                {
                    ahpDataNoFuzzy = new json.AhpDataNoFuzzy(1);
                }

                if (this.judgementMatrices == null)
                {
                    throw new System.Exception();
                }

                if (isFuzzy)
                {
                    // -1 is written as this expert's id, because no imported expert's Id applies
                    // here.
                    fuzzyExpert = new json.FuzzyExpert(-1L, this.judgementMatrices.Count);
                }
                else
                {
                    noFuzzyExpert = new json.NoFuzzyExpert(-1L, this.judgementMatrices.Count);
                }
                for (i = 0; i < this.judgementMatrices.Count; i++)
                {
                    if (isFuzzy)
                    {
                        fuzzyExpert.SetFuzzyMatrix(this.judgementMatrices.Item(i).GetFuzzyJudgementMatrix());
                    }
                    else
                    {
                        noFuzzyExpert.AddMatrixValues(this.judgementMatrices.Item(i).ToArray());
                    }
                }
                if (isFuzzy)
                {
                    ahpDataFuzzy.Add(fuzzyExpert);
                }
                else
                {
                    ahpDataNoFuzzy.Add(noFuzzyExpert);
                }
            }

            try
            {
                modleString = ahpModel.ToJSON();
                string text;
                if (isFuzzy)
                {
                    // Only the container that matches isFuzzy is serialized.
                    text = ahpDataFuzzy.ToJSON();
                }
                else
                {
                    text = ahpDataNoFuzzy.ToJSON();
                }
                dataString = text;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message + "无法存储故障模型");
            }
        }

        /// <summary>
        /// Writes the model and the data to two separate files, overwriting both; if writing the
        /// first file throws, the second is never created.
        /// </summary>
        public void SaveJsonToFile(Netron.GraphLib.UI.GraphControl graph, bool isFuzzy, string modelFileName, string dataFileName) {
            string text;
            string text2;
            this.SaveJson(graph, isFuzzy, out text, out text2);
            object memorysStream = new System.IO.StreamWriter(modelFileName);
            ((System.IO.StreamWriter)memorysStream).Write(text);
            ((System.IO.StreamWriter)memorysStream).Close();
            object sw = new System.IO.StreamWriter(dataFileName);
            ((System.IO.StreamWriter)sw).Write(text2);
            ((System.IO.StreamWriter)sw).Close();
        }
    }
}
