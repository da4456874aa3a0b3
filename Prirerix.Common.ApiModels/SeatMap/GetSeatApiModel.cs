/*
 * Read model of a seat that combines seat and row data with a computed drawing position. The
 * occupancy constructor runs the basic one first, then replaces Status and TicketTypeIds.
 */
using System.Collections.Generic;
using System.Linq;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class GetSeatApiModel
	{
		public int Id { get; set; }

		public int RowId { get; set; }
		public string Name { get; set; }

		public string RowName { get; set; }

		public int RowNumber { get; set; }

		public int Position { get; set; }

		public int X { get; set; }
		public int Y { get; set; }

		public int Status { get; set; }

		public IList<int> TicketTypeIds { get; set; }

		public GetSeatApiModel()
		{
		}

		public GetSeatApiModel(Model.Seat seat, Model.Row row, bool coordinatesFlag, int seatPositionX, int seatPositionY)
		{
			Id = seat.Id;
			RowId = seat.RowId;
			Name = seat.SeatNr;
			RowName = row.RowName;
			RowNumber = row.RowNr;
			Position = seat.SeatPos;
			Status = seat.Status;
			TicketTypeIds = new List<int>();
			// With the flag set, the stored PosX/PosY is shifted by the offsets. Without it, a
			// 30-unit grid is built from SeatPos and RowNr.
			if (coordinatesFlag)
			{
				X = seat.PosX + seatPositionX;
				Y = seat.PosY + seatPositionY;
			}
			else
			{
				// Example: SeatPos 4, RowNr 2 and offsets 100/50 give X 220 and Y 110.
				X = (seat.SeatPos * 30) + seatPositionX;
				Y = (row.RowNr * 30) + seatPositionY;
			}
		}

		public GetSeatApiModel(Model.Seat seat, Model.Row row, Model.SeatOccupancy seatOccupancy, IList<Model.TicketType> ticketTypes, bool coordinatesFlag, int seatPositionX, int seatPositionY) : this(seat, row, coordinatesFlag, seatPositionX, seatPositionY)
		{
			// Tische seats keep their own status. Other seats take the occupancy status, or their
			// own status when there is no occupancy.
			this.Status = (seat.Status != (int)SeatStatusEnum.Tische) ? seatOccupancy?.SeatStatusId ?? seat.Status : seat.Status;
			this.TicketTypeIds = ticketTypes.Select(tt => tt.Id).ToList();
		}
	}
}
