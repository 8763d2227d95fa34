/*
 * Loads story scripts from an XML table and replays them node by node. StorytellingTable.Build
 * groups the flat Storytelling rows by StorytellingID into lists of StorytellingNode, starting a
 * new node whenever NodeIndex changes within a run of one ID. It also records each story's end
 * move and the set of NPC IDs that appear in that story. CreateStorytelling hands a Storytelling
 * walker its own copy of one story's node list, which callers step through with GetCurrentNode and
 * OnNext. Actor prefabs are looked up through static dictionaries that Build fills and Release
 * empties.
 */
using System;
using Evdebex.Xml;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;

namespace Evdebex.Storytelling
{
    [XmlRoot("StorytellingTable")]
    [XmlOption(UsingFlags.Client)]
    public class StorytellingContainer
    {
        [XmlArray("Storytelling"), XmlArrayItem("Data", Type = typeof(StorytellingData))]
        public List<StorytellingData> items;

        [XmlArray("StorytellingEndMove"), XmlArrayItem("Data", Type = typeof(StorytellingEndMove))]
        public List<StorytellingEndMove> enditems;

        [XmlArray("Actor"), XmlArrayItem("Data", Type = typeof(ActorData))]
        public List<ActorData> actors;
    }

    public class ActorData
    {
        [XmlAttribute("ID")]
        public int Id;
        [XmlAttribute("Prefab")]
        public string prefab;
    }

    /// <summary>
    /// Walks one story's nodes in order, over its own copy of the table's list.
    /// </summary>
    public class Storytelling
    {
        /// <summary>
        /// A shallow copy: the list belongs to the walker, but the StorytellingNode objects are the
        /// same instances the table holds.
        /// </summary>
        private List<StorytellingNode> storytellingNodes;
        private int currentNodeIndex;

        /// <summary>
        /// 다음으로 넘길 Node있나?
        /// </summary>
        /// <returns>TRUE: 있다, FALSE: 없다</returns>
        private bool HasNextNode()
        {
            if(storytellingNodes == null || storytellingNodes.Count <= 0)
                return false;

            // True while currentNodeIndex still points inside the list, so with 3 nodes it is true
            // for indexes 0 to 2 and false once OnNext has moved the index to 3.
            return storytellingNodes.Count > currentNodeIndex;
        }

        public Storytelling(List<StorytellingNode> newNodeList)
        {
            storytellingNodes = newNodeList == null ? null : new List<StorytellingNode>(newNodeList);
            currentNodeIndex = 0;
        }

        public StorytellingNode GetCurrentNode()
        {
            // Returns null for a null or empty list and once the index has run past the end, so a
            // caller can loop until null.
            if(storytellingNodes == null || storytellingNodes.Count <= 0 || storytellingNodes.Count <= currentNodeIndex)
                return null;

            return storytellingNodes[currentNodeIndex];
        }

        public void OnNext()
        {
            // There is no bound check here; stepping past the end shows up as GetCurrentNode
            // returning null.
            currentNodeIndex++;
        }

        public void Reset()
        {
            if(storytellingNodes != null)
            {
                // Clears only this walker's copy; the table keeps the story.
                storytellingNodes.Clear();
            }

            currentNodeIndex = 0;
        }
    }

    public class StorytellingData
    {
        [XmlAttribute("StorytellingID")]
        public int StorytellingID;

        [XmlAttribute("NodeIndex")]
        public int NodeIndex;

        [XmlAttribute("TransformType")]
        public StorytellingTransformType TransformType;

        [XmlAttribute("NpcID")]
        public int NpcID;

        [XmlAttribute("DescriptionID")]
        public string DescriptionID = string.Empty;

        [XmlAttribute("AnimationName")]
        public string    AnimationName = string.Empty;

        [XmlAttribute("AudioName")]
        public string AudioName = string.Empty;

    }

    public class StorytellingEndMove
    {
        [XmlAttribute("StorytellingID")]
        public int StorytellingID;

        [XmlAttribute("EndMove")]
        public string EndMove = string.Empty;
    }

    public class StorytellingNode
    {
        //Storytelling 데이터의 리스트
        protected List<StorytellingData> _storytellingDataList = new List<StorytellingData>();
        public int storytellingId { get { return _storytellingId; } }

        //노드 파라미터들
        protected int _storytellingId;
        protected int _nodeIndex;
        public int nodeIndex { get { return _nodeIndex; } }

        public List<StorytellingData> storytellingDataList { get { return _storytellingDataList; } }

        public StorytellingNode(int id, int nodeIdx)
        {
            _storytellingId = id;
            _nodeIndex = nodeIdx;
        }

        /// <summary>
        /// StorytellingData does not override Equals, so Contains skips only the exact same
        /// instance, not a different row with equal fields.
        /// </summary>
        public void AddStorytellingData(StorytellingData item)
        {
            //중복된 데이터 있나 체크
            if(_storytellingDataList.Contains(item))
                return;

            _storytellingDataList.Add(item);
        }


        /// <summary>
        /// The node instance is shared by the table and by every walker's copy of the list, so all
        /// of them see the -1 IDs and the emptied data list.
        /// </summary>
        public void Reset()
        {
            _storytellingId = -1;
            _nodeIndex = -1;
            _storytellingDataList.Clear();
        }
    }

    /// <summary>
    /// Storytelling 포멧 
    /// </summary>
    public class StorytellingTable : BaseTable<int, List<StorytellingNode>, StorytellingContainer, StorytellingTable>
    {
        /// <summary>
        /// Build fills this with the first EndMove listed for each StorytellingID; later entries
        /// for the same ID are ignored.
        /// </summary>
        public Dictionary<int, string> storytellingEndMove { get; private set; }

        protected override bool Build(ref string message, StorytellingContainer container, bool checkValidity)
        {
            storytellingEndMove = new Dictionary<int, string>();

            if(container.items == null || container.items.Count == 0)
            {
                message += string.Format("Build Failed : {0}\n", XmlFileName);
                message += string.Format("  [Cause: Storytelling Data is empty]\n");
                return false;
            }

            // Starting at -1 keeps the first row from being mistaken for a continuation of a
            // previous row.
            int prevStorytellingId = -1;
            int prevNodeIndex = -1;

            // Rows must arrive grouped by story and then by node. For example, rows
            // (5,0),(5,0),(5,1),(7,0), given as (StorytellingID, NodeIndex), give story 5 two
            // nodes, the first holding two rows, and give story 7 one node.
            foreach(var item in container.items)
            {
                //1. StorytellingID는 Unique하기 때문에 Node들의 리스트 형식으로 관리 됨.
                if(items.ContainsKey(item.StorytellingID))
                {
                    //이전 Storytelling ID(prveStorytellingId)가 일치할 경우에는 이미 추가되어있는 Node 리스트에 얻어온 Data를 추가함.
                    if(prevStorytellingId == item.StorytellingID && prevNodeIndex == item.NodeIndex)
                    {
                        //이전에 만들어진 Storytelling Node에 데이터만 추가.
                        List<StorytellingNode> storytellingNodeList = items[item.StorytellingID];
                        // Appends to the last node in the list, which is the node the previous row
                        // went into.
                        if(storytellingNodeList != null && storytellingNodeList.Count > 0)
                            storytellingNodeList[storytellingNodeList.Count - 1].AddStorytellingData(item);
                    }
                    //이전 Storytelling ID(prevStorytellingId)와 노드 인덱스(prevNodeIndex)가 일치하지 않을 경우에는 
                    //Storytelling Node를 생성 후 Node 리스트에 추가하고 얻어온 Data를 Node에 추가함.
                    else if(prevStorytellingId == item.StorytellingID && prevNodeIndex != item.NodeIndex)
                    {
                        StorytellingNode newStoryNode = new StorytellingNode(item.StorytellingID, item.NodeIndex);
                        newStoryNode.AddStorytellingData(item);

                        items[item.StorytellingID].Add(newStoryNode);
                    }
                }
                else
                {
                    //Stroytelling ID가 없으면 Storytelling Node를 생성 후 Node리스트(이전 Node리스트와 다르다.)에 추가하고 얻어온 Data를 Node에 추가함. 그리고 Node리스트를 딕셔너리에 추가.
                    StorytellingNode newStoryNode = new StorytellingNode(item.StorytellingID, item.NodeIndex);
                    newStoryNode.AddStorytellingData(item);

                    List<StorytellingNode> newStoryNodeList = new List<StorytellingNode>();
                    newStoryNodeList.Add(newStoryNode);

                    items.Add(item.StorytellingID, newStoryNodeList);
                }

                // A row whose StorytellingID was built earlier, but is not the previous row's ID,
                // matches neither branch above and adds no node data; its NPC is still recorded
                // below.
                prevStorytellingId = item.StorytellingID;
                prevNodeIndex = item.NodeIndex;

                //2. NPC별 스토리 참여 정보 저장
                HashSet<int> storyJoinedNpcs = null;
                // actorUsages is static and only emptied by Release, so the NPC sets persist
                // across table instances until then.
                if (!actorUsages.TryGetValue(item.StorytellingID, out storyJoinedNpcs))
                {
                    storyJoinedNpcs = new HashSet<int>();
                    actorUsages.Add(item.StorytellingID, storyJoinedNpcs);
                }
                if (!storyJoinedNpcs.Contains(item.NpcID))
                {
                    storyJoinedNpcs.Add(item.NpcID);
                }
            }

            foreach(var endmove in container.enditems)
            {
                if(!storytellingEndMove.ContainsKey(endmove.StorytellingID))
                    storytellingEndMove.Add(endmove.StorytellingID, endmove.EndMove);
            }

            // ToDictionary throws ArgumentException when two actors share an ID, and Build has no
            // catch for it.
            actors = container.actors.ToDictionary(p => p.Id, p => p);
            return true;
        }

        /// <summary>
        /// Static, so shared by every StorytellingTable; Build replaces actors with a new
        /// dictionary, while it only adds to actorUsages.
        /// </summary>
        private static Dictionary<int, ActorData> actors = new Dictionary<int, ActorData>();
        private static Dictionary<int, HashSet<int>> actorUsages = new Dictionary<int, HashSet<int>>();

        //요청한 스토리 Id에 맞는 StorytellingNode 리스트를 반환해준다.
        public List<StorytellingNode> GetStorytellingNodeList(int storytellingId)
        {
            List<StorytellingNode> storytellingNodeList = null;
            if(items.TryGetValue(storytellingId, out storytellingNodeList))
                return storytellingNodeList;

            return null;
        }

        public string GetStorytellingEndMove(int storytellingId)
        {
            // If the dictionary exists but has no entry for the ID, TryGetValue sets data to null,
            // so the result is null; string.Empty comes back only before any Build.
            string data = string.Empty;
            if(storytellingEndMove != null)
                storytellingEndMove.TryGetValue(storytellingId, out data);

            return data;
        }

        public Storytelling CreateStorytelling(int storytellingId)
        {
            List<StorytellingNode> storytellingNodeList = GetStorytellingNodeList(storytellingId);
            // Unknown IDs and empty node lists both give null, so callers must check for null
            // before walking.
            if(storytellingNodeList != null && storytellingNodeList.Count > 0)
            {
                return new Storytelling(storytellingNodeList);
            }

            return null;
        }

        /// <summary>
        /// Also clears the static actor data, which every instance shares.
        /// </summary>
        public override void Release()
        {
            items.Clear();

            if (actors != null)
            {
                actors.Clear();
            }
            if (actorUsages != null)
            {
                actorUsages.Clear();
            }
            if (storytellingEndMove != null)
            {
                storytellingEndMove.Clear();
            }
        }

        public List<ActorData> GetActorList(int storyId)
        {
            // Always returns a list, empty when the story is unknown. NPC IDs that have no
            // ActorData entry are skipped, and the order follows HashSet enumeration.
            List<ActorData> result = new List<ActorData>();
            HashSet<int> actorIdSet = null;
            if (actorUsages.TryGetValue(storyId, out actorIdSet) && actorIdSet != null)
            {
                foreach (var id in actorIdSet)
                {
                    ActorData ad = null;
                    actors.TryGetValue(id, out ad);
                    if (ad != null)
                    {
                        result.Add(ad);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns null for an actor ID that is not in the Actor table.
        /// </summary>
        public string GetPrefabName(int actorId)
        {
            ActorData ad = null;
            if (actors != null)
            {
                actors.TryGetValue(actorId, out ad);
            }
            if (ad == null)
            {
                return null;
            }
            return ad.prefab;
        }
    }
}
